/*
 * Ties an AeeBusRole to a dashboard workbook and its context through eight mandatory roles:
 * TS_Domain, TS_Dashboard, TS_Parameters, TS_UserTicket, TS_GDefinition, TS_Workbook, TS_Site and
 * AeeBusRole. It also keeps its own settings for Active, Description, RefreshTime, TDefault,
 * URLDashBoard and Visualizationgroup. The TS_ types come from Garvidor.Common.BaseEntities, while
 * AeeBusRole comes from this namespace. Scalar settings are stored in the inherited Attributes
 * collection under the keys registered in InitialiseAttributes, and every role is stored in
 * Associated under a key equal to its type name. The constructor registers the attributes before
 * it builds the IsNull helper over that collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Represents the <see cref="AEEBusRole_Workbook"/> entity object.
	/// </summary>
	[Serializable()]
	[PersistenceInfo("OBID","AEBWBK", "DASHBOARD_NET")]
    [AssociationAttribute("TS_Domain", "TS_Domain", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_Dashboard", "TS_Dashboard", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_Parameters", "TS_Parameters", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_UserTicket", "TS_UserTicket", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_GDefinition", "TS_GDefinition", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_Workbook", "TS_Workbook", 1, AggregationType.composite, true)]
    [AssociationAttribute("AeeBusRole", "AeeBusRole", 1, AggregationType.composite, true)]
    [AssociationAttribute("TS_Site", "TS_Site", 1, AggregationType.composite, true)]
	
	public class AEEBusRole_Workbook : DocumentEntity
	{
		/// <summary>
		/// Created once in the constructor, from the already populated Attributes collection.
		/// </summary>
		private AEEBusRole_WorkbookIsNull m_IsNull;
		public AEEBusRole_WorkbookIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Registers three Boolean flags, an Int32 RefreshTime and two strings. The second argument
		/// is 200 for Description, 500 for URLDashBoard and 0 for the rest. Keys are spelled
		/// exactly as in the Attribute constants, including the lowercase g in Visualizationgroup
		/// and the T prefix in TDefault, so every lookup must use those spellings.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Active", 0, typeof(Boolean));
			AddAttributeInfo("Description", 200, typeof(String));
			// RefreshTime is a bare Int32. No unit or range is enforced here, so zero or negative
			// values are stored as given.
			AddAttributeInfo("RefreshTime", 0, typeof(Int32));
			AddAttributeInfo("TDefault", 0, typeof(Boolean));
			AddAttributeInfo("URLDashBoard", 500, typeof(String));
			AddAttributeInfo("Visualizationgroup", 0, typeof(Boolean));
		}
	
		public AEEBusRole_Workbook()
		{
		    // Registration precedes the IsNull helper, so that helper is built over a collection
		    // holding all six keys.
		    InitialiseAttributes();
			m_IsNull = new AEEBusRole_WorkbookIsNull(Attributes);
		}

		/// <summary>
		/// Defines aggregated association names for this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_Domain"/>.
			/// </summary>
			public const string TS_Domain = "TS_Domain";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_Dashboard"/>.
			/// </summary>
			public const string TS_Dashboard = "TS_Dashboard";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_Parameters"/>.
			/// </summary>
			public const string TS_Parameters = "TS_Parameters";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_UserTicket"/>.
			/// </summary>
			public const string TS_UserTicket = "TS_UserTicket";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_GDefinition"/>.
			/// </summary>
			public const string TS_GDefinition = "TS_GDefinition";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_Workbook"/>.
			/// </summary>
			public const string TS_Workbook = "TS_Workbook";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Enterprise.Entities.AeeBusRole"/>.
			/// </summary>
			public const string AeeBusRole = "AeeBusRole";
			/// <summary>
			/// Defines a composition role name between <see cref="AEEBusRole_Workbook"/> and <see cref="Garvidor.Common.BaseEntities.TS_Site"/>.
			/// </summary>
			public const string TS_Site = "TS_Site";
		} // End of class Association		

		/// <summary>
		/// Defines db column mapping for the attributes of this entity.
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.Active"/>.
			/// </summary>
			public const string Active = "Active";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.Description"/>.
			/// </summary>
			public const string Description = "Description";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.RefreshTime"/>.
			/// </summary>
			public const string RefreshTime = "RefreshTime";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.TDefault"/>.
			/// </summary>
			public const string TDefault = "TDefault";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.URLDashBoard"/>.
			/// </summary>
			public const string URLDashBoard = "URLDashBoard";
			/// <summary>
			/// Defines a column name mapping for attribute <see cref="AEEBusRole_Workbook.Visualizationgroup"/>.
			/// </summary>
			public const string Visualizationgroup = "Visualizationgroup";
		} // End of class Attribute
		
		#region Entity Attribute Properties
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.Active"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Active:</b> N</newpara>
		/// </remarks>
		public Boolean Active
		{
			// The Boolean getters Active, TDefault and Visualizationgroup unbox directly, so an
			// entry left null makes the read throw rather than yielding false.
			get { return (Boolean)Attributes["Active"].Value; }
			set { Attributes["Active"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.Description"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Description:</b> C200</newpara>
		/// </remarks>
		public String Description
		{
			// Description and URLDashBoard use as String, and read back null when the entry is
			// unset or holds a non-string.
			get { return Attributes["Description"].Value as String; }
			set { Attributes["Description"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.RefreshTime"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>RefreshTime:</b> N</newpara>
		/// </remarks>
		public Int32 RefreshTime
		{
			// Unboxes to Int32. A value stored as another numeric type, such as a Double 30.0,
			// would make this getter throw InvalidCastException.
			get { return (Int32)Attributes["RefreshTime"].Value; }
			set { Attributes["RefreshTime"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.TDefault"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>TDefault:</b> N</newpara>
		/// </remarks>
		public Boolean TDefault
		{
			// TDefault is stored per link. Nothing here stops several links for one AeeBusRole
			// from all being marked true.
			get { return (Boolean)Attributes["TDefault"].Value; }
			set { Attributes["TDefault"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.URLDashBoard"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>URLDashBoard:</b> C500</newpara>
		/// </remarks>
		public String URLDashBoard
		{
			// The URL is returned as stored; nothing here checks its format before it is read or
			// written.
			get { return Attributes["URLDashBoard"].Value as String; }
			set { Attributes["URLDashBoard"].Value = value; }
		}
		
		/// <summary>
		/// Gets or sets value of the attribute <see cref="AEEBusRole_Workbook.Visualizationgroup"/> in the <see cref="AEEBusRole_Workbook"/> entity.
		/// </summary>
		/// <remarks>
		/// Maps to ColString: <newpara><b>Visualizationgroup:</b> N</newpara>
		/// </remarks>
		public Boolean Visualizationgroup
		{
			get { return (Boolean)Attributes["Visualizationgroup"].Value; }
			set { Attributes["Visualizationgroup"].Value = value; }
		}
		#endregion

		#region Entity Relation Properties
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_Domain"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_Domain TS_Domain
		{
			// Each role getter casts the single-object view of its Associated entry to the
			// expected TS_ type. The key string equals the role name in the class-level
			// AssociationAttribute, and the compiler cannot check that match.
			get { return (TS_Domain)Associated["TS_Domain"].AsObject; }
			set
			{
				Associated["TS_Domain"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_Dashboard"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_Dashboard TS_Dashboard
		{
			get { return (TS_Dashboard)Associated["TS_Dashboard"].AsObject; }
			set
			{
				Associated["TS_Dashboard"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_Parameters"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_Parameters TS_Parameters
		{
			get { return (TS_Parameters)Associated["TS_Parameters"].AsObject; }
			set
			{
				Associated["TS_Parameters"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_UserTicket"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_UserTicket TS_UserTicket
		{
			// TS_UserTicket is held like the other roles, and nothing in this entity reads or
			// checks its content.
			get { return (TS_UserTicket)Associated["TS_UserTicket"].AsObject; }
			set
			{
				Associated["TS_UserTicket"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_GDefinition"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_GDefinition TS_GDefinition
		{
			get { return (TS_GDefinition)Associated["TS_GDefinition"].AsObject; }
			set
			{
				Associated["TS_GDefinition"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_Workbook"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_Workbook TS_Workbook
		{
			get { return (TS_Workbook)Associated["TS_Workbook"].AsObject; }
			set
			{
				Associated["TS_Workbook"].AsList.Replace(value);				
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
				// The business-role side of the link is set through Replace on the AeeBusRole
				// entry, like the seven TS_ roles, with no check that the related objects belong
				// together.
				Associated["AeeBusRole"].AsList.Replace(value);				
			}
		}
		/// <summary>
		/// Gets or sets a related entity <see cref="TS_Site"/>.
		/// </summary>
		/// <remarks>
		/// Mandatory. Composition Role
		/// </remarks>		
		public TS_Site TS_Site
		{
			get { return (TS_Site)Associated["TS_Site"].AsObject; }
			set
			{
				// This is the last of the eight roles. Each setter calls Replace on its own key
				// only, so linking every role takes eight separate assignments.
				Associated["TS_Site"].AsList.Replace(value);				
			}
		}
		
		#endregion
	} // End of class AEEBusRole_Workbook

} // End of Namespace
