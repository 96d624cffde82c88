/*
 * Holds name constants for a rate detail entity. It has one association, to MRDefinition, and five
 * attribute keys (LabourRate, PaintRate, RateCategory, YearBegin and YearEnd), which
 * MRDetailIsNull looks up by the same strings.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{  
	public class MRDetail
	{
		#region Constants

        /// <summary>
        /// Deve conter todas as <see cref="Garvidor.Common.BaseEntities.AssociationAttribute"/>
        /// que estão definidas nessa entidade.
        /// </summary>
        public static class Association
        {
			public const String MRDefinition = "MRDefinition";
		}

		/// <summary>
		/// Deve conter todos os <see cref="Garvidor.Common.BaseEntities.AttributeInfo"/> que estão
        /// definidos nessa entidade.
		/// </summary>
		public static class Attribute
		{
			public const String LabourRate = "LabourRate";
			public const String PaintRate = "PaintRate";
			public const String RateCategory = "RateCategory";
			public const String YearBegin = "YearBegin";
			public const String YearEnd = "YearEnd";
		}
		#endregion Constants
	}
}
