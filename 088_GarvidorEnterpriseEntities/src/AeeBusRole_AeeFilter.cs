/*
 * Joins one AeeBusRole to one AeeFilter, both mandatory, and carries a single Int32 DisplayOrder
 * for that pairing. Its PersistenceInfo passes null as the first argument and gives no third
 * argument, unlike ADTResult and the session entity. The constructor registers DisplayOrder before
 * it builds the IsNull helper over the same Attributes collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AeeBusRole_AeeFilter"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo(null,"AEBRFI")]
    [AssociationAttribute("AeeFilter", "AeeFilter", 1, AggregationType.composite, true)]
    [AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
	
	public class AeeBusRole_AeeFilter : DocumentEntity
	{
		private AeeBusRole_AeeFilterIsNull m_IsNull;
		public AeeBusRole_AeeFilterIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// DisplayOrder is the only attribute. Nothing here assigns or checks it, so two links for
		/// one role may hold the same value as far as this class is concerned.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("DisplayOrder", 0, typeof(Int32));
		}
	
		public AeeBusRole_AeeFilter()
		{
		    InitialiseAttributes();
			m_IsNull = new AeeBusRole_AeeFilterIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_AeeFilter"/> and <see cref="Garvidor.Enterprise.Entities.AeeFilter"/>.
			/// </summary>
			public const string AeeFilter = "AeeFilter";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_AeeFilter"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AeeBusRole_AeeFilter.DisplayOrder"/>.
			/// </summary>
			public const string DisplayOrder = "DisplayOrder";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AeeBusRole_AeeFilter.DisplayOrder"/> in the <see cref="AeeBusRole_AeeFilter"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>DisplayOrder:</b> N</newpara>
		/// </remarks>
		public Int32 DisplayOrder
		{
			// Unboxes directly to Int32, so an unset entry holding null throws here rather than
			// reading as 0.
			get { return (Int32)Attributes["DisplayOrder"].Value; }
			set { Attributes["DisplayOrder"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeFilter"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeFilter AeeFilter
		{
			get { return (AeeFilter)Associated["AeeFilter"].AsObject; }
			set
			{
				// The setter forwards to Replace on the AeeFilter entry without validation. The
				// AeeBusRole side is set separately through its own property.
				Associated["AeeFilter"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="AeeBusRole"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public AeeBusRole AeeBusRole
		{
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AeeBusRole_AeeFilter

} // End of Namespace
