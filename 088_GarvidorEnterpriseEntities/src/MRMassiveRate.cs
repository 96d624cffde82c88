/*
 * Holds name constants for a massive rate entity: five attribute keys, matched string for string
 * by MRMassiveRateIsNull, and one association named AeeBusRole.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{  
	public class MRMassiveRate
	{
		#region Constants

        /// <summary>
        /// Deve conter todas as <see cref="Garvidor.Common.BaseEntities.AssociationAttribute"/>
        /// que estão definidas nessa entidade.
        /// </summary>
        public static class Association
        {
			/// <summary>
			/// MRDefinition points back to this entity through its own MRMassiveRate association.
			/// </summary>
			public const String AeeBusRole = "AeeBusRole";
		}

		/// <summary>
		/// Deve conter todos os <see cref="Garvidor.Common.BaseEntities.AttributeInfo"/> que estão
        /// definidos nessa entidade.
		/// </summary>
		public static class Attribute
		{
			public const String Code = "Code";
			public const String CreationDate = "CreationDate";
			public const String LastUpdatedDate = "LastUpdatedDate";
			public const String Name = "Name";
			public const String Status = "Status";
		}
		#endregion Constants
	}
}
