/*
 * Holds the thirteen attribute key constants of a part integration record, from Assessment_FK and
 * PartSupplier_FK through part data, QueueStatus and CreatedDate. PartIntegrationIsNull looks up
 * exactly these strings.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{  
	public class PartIntegration
	{
		#region Constants

		/// <summary>
		/// Deve conter todos os <see cref="Garvidor.Common.BaseEntities.AttributeInfo"/> que estão
        /// definidos nessa entidade.
		/// </summary>
		public static class Attribute
		{
			public const String Assessment_FK = "Assessment_FK";
			public const String Comments = "Comments";
			public const String CreatedDate = "CreatedDate";
			public const String DescriptionText = "DescriptionText";
			public const String GuideNumber = "GuideNumber";
			/// <summary>
			/// Spelled PartIngrationType; PartIntegrationIsNull looks up this exact spelling, so
			/// both must change together.
			/// </summary>
			public const String PartIngrationType = "PartIngrationType";
			public const String PartNumber = "PartNumber";
			public const String PartSupplier_FK = "PartSupplier_FK";
			public const String PartType = "PartType";
			public const String QueueStatus = "QueueStatus";
			public const String UsedPart = "UsedPart";
			public const String VipVehicle = "VipVehicle";
			public const String WAN = "WAN";
		}
		#endregion Constants
	}
}
