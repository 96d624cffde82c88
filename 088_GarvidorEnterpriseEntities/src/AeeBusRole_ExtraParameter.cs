/*
 * Links one AeeBusRole to one ExtraParameter and holds no attributes of its own, so it declares no
 * Attribute constants class. Both sides are roles reached through the inherited Associated
 * collection by the strings AeeBusRole and ExtraParameter, matching the class-level
 * AssociationAttribute declarations.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AeeBusRole_ExtraParameter"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo(null,"AEBREP")]
    [AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("ExtraParameter", "ExtraParameter", 1, AggregationType.composite, true)]
	
	public class AeeBusRole_ExtraParameter : DocumentEntity
	{
		private AeeBusRole_ExtraParameterIsNull m_IsNull;
		public AeeBusRole_ExtraParameterIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers nothing, so the IsNull helper is handed a collection with no entries added by
		/// this class. It is still called first, keeping the same construction order as the other
		/// entities.
		/// </summary>
		private void InitialiseAttributes()
		{
		}
	
		public AeeBusRole_ExtraParameter()
		{
		    InitialiseAttributes();
			m_IsNull = new AeeBusRole_ExtraParameterIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_ExtraParameter"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_ExtraParameter"/> and <see cref="Garvidor.Enterprise.Entities.ExtraParameter"/>.
			/// </summary>
			public const string ExtraParameter = "ExtraParameter";
		} // End of class Association		

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole AeeBusRole
		{
			// Casts the single-object view to AeeBusRole; an entry holding another entity type
			// raises InvalidCastException on read.
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="ExtraParameter"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public ExtraParameter ExtraParameter
		{
			get { return (ExtraParameter)Associated["ExtraParameter"].AsObject; }
			set
			{
				// Accepts any ExtraParameter, null included, and passes it to Replace unchanged.
				Associated["ExtraParameter"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AeeBusRole_ExtraParameter

} // End of Namespace
