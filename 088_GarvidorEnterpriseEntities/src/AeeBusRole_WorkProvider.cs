/*
 * Links one AeeBusRole to one WorkProvider with no attributes of its own, so it declares no
 * Attribute constants and its InitialiseAttributes body is empty. Both roles are reached through
 * the inherited Associated collection by the keys AeeBusRole and WorkProvider, matching the
 * class-level AssociationAttribute declarations.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AeeBusRole_WorkProvider"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo(null,"ABRWRP")]
    [AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("WorkProvider", "WorkProvider", 1, AggregationType.composite, true)]
	
	public class AeeBusRole_WorkProvider : DocumentEntity
	{
		private AeeBusRole_WorkProviderIsNull m_IsNull;
		public AeeBusRole_WorkProviderIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Empty, yet still called before the IsNull helper is created, matching the construction
		/// order of the other entities.
		/// </summary>
		private void InitialiseAttributes()
		{
		}
	
		public AeeBusRole_WorkProvider()
		{
		    InitialiseAttributes();
			m_IsNull = new AeeBusRole_WorkProviderIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_WorkProvider"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			/// <summary>
			/// Defines a composition role name between <see cref="AeeBusRole_WorkProvider"/> and <see cref="Garvidor.Enterprise.Entities.WorkProvider"/>.
			/// </summary>
			public const string WorkProvider = "WorkProvider";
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
			// Casts the single-object view of the AeeBusRole entry; an entry holding another type
			// throws InvalidCastException on read.
			get { return (AeeBusRole)Associated["AeeBusRole"].AsObject; }
			set
			{
				Associated["AeeBusRole"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="WorkProvider"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public WorkProvider WorkProvider
		{
			get { return (WorkProvider)Associated["WorkProvider"].AsObject; }
			set
			{
				// Passes the value, null included, straight to Replace on the WorkProvider entry.
				Associated["WorkProvider"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AeeBusRole_WorkProvider

} // End of Namespace
