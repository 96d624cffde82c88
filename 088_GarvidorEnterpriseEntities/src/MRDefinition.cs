/*
 * Holds only name constants for a rate definition entity: the keys of its four attributes, which
 * MRDefinitionIsNull checks by the same strings, and the names of its three associations.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{  
	public class MRDefinition
	{
		#region Constants

        /// <summary>
        /// Deve conter todas as <see cref="Garvidor.Common.BaseEntities.AssociationAttribute"/>
        /// que estão definidas nessa entidade.
        /// </summary>
        public static class Association
        {
			/// <summary>
			/// MRDetail names this entity through its own MRDefinition association, so the names
			/// form the chain MRRateBC, MRDetail, MRDefinition, MRMassiveRate.
			/// </summary>
			public const String MRMassiveRate = "MRMassiveRate";
			public const String Insurer = "Insurer";
			public const String Repairer = "Repairer";
		}

		/// <summary>
		/// Deve conter todos os <see cref="Garvidor.Common.BaseEntities.AttributeInfo"/> que estão
        /// definidos nessa entidade.
		/// </summary>
		public static class Attribute
		{
			public const String IsActive = "IsActive";
			public const String Name = "Name";
			public const String Notes = "Notes";
			public const String RepairerType = "RepairerType";
		}
		#endregion Constants
	}
}
