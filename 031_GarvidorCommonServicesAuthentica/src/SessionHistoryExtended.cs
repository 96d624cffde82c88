/*
 * Records a session with start, end and last-accessed times plus a module, linked to one user and
 * one company. It mirrors SessionHistory: the constructor registers typed slots ahead of the
 * IsNull helper, both links get object properties, and a Guid property reads the key on each link.
 * UserDefinition declares the matching UserDefinition link back to this entity with the last flag
 * false and exposes no property for it.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class SessionHistoryExtended

	/// <summary>
	/// Entity class for Authentication.SessionHistoryExtended
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "UserDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("CompanyDefinition", "CompanyDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, true ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "SEHEXT" )]
	public class SessionHistoryExtended : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private SessionHistoryExtendedIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public SessionHistoryExtendedIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			// The three time slots are DateTime with size 0. Each getter unboxes directly, so a
			// null slot throws NullReferenceException and a value of another type throws
			// InvalidCastException.
			base.AddAttributeInfo( "EndTime", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "LastAccessed", 0, typeof(System.DateTime) );
			base.AddAttributeInfo( "Module", 0, typeof(Garvidor.Common.Services.Authentication.Entities.ModuleEnum) );
			base.AddAttributeInfo( "StartTime", 0, typeof(System.DateTime) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public SessionHistoryExtended()
		{
			InitialiseAttributes();
			m_IsNull = new SessionHistoryExtendedIsNull( base.Attributes );
		}

		
		public System.DateTime EndTime
		{
			get { return (System.DateTime)base.Attributes["EndTime"].Value; }
			set { base.Attributes["EndTime"].Value = value; }
		}
		
		public System.DateTime LastAccessed
		{
			get { return (System.DateTime)base.Attributes["LastAccessed"].Value; }
			set { base.Attributes["LastAccessed"].Value = value; }
		}
		
		public Garvidor.Common.Services.Authentication.Entities.ModuleEnum Module
		{
			get { return (Garvidor.Common.Services.Authentication.Entities.ModuleEnum)base.Attributes["Module"].Value; }
			set { base.Attributes["Module"].Value = value; }
		}
		
		public System.DateTime StartTime
		{
			get { return (System.DateTime)base.Attributes["StartTime"].Value; }
			set { base.Attributes["StartTime"].Value = value; }
		}
		
		/// <summary> 
		/// Defines associations contants for each association name as defined in this entity.
		/// </summary> 
		public static class Association
		{
			public const string UserDefinition = "UserDefinition";
			public const string CompanyDefinition = "CompanyDefinition";
		}

		public UserDefinition UserDefinition
		{
			get { return (UserDefinition)base.Associated["UserDefinition"].AsObject; }
			// A new user is set by calling Replace on the link's list view. The getter reads the
			// object view of the same link, named UserDefinition.
			set { base.Associated["UserDefinition"].AsList.Replace(value); }
		}

		public CompanyDefinition CompanyDefinition
		{
			get { return (CompanyDefinition)base.Associated["CompanyDefinition"].AsObject; }
			set { base.Associated["CompanyDefinition"].AsList.Replace(value); }
		}


		public System.Guid CompanyOBID
		{
			// Returns the OBID from the AssociationKey of the CompanyDefinition link. UserOBID
			// below does the same for the user link.
			get { return base.Associated["CompanyDefinition"].AssociationKey.OBID; }
		}


		public System.Guid UserOBID
		{
			get { return base.Associated["UserDefinition"].AssociationKey.OBID; }
		}

		#region Attribute Constants

		/// <summary>
		/// Defines constants for each attribute name as defined in this entity
		/// </summary>
		public static class Attribute
		{
			/// <summary>
			/// The property bodies use their own literals rather than these constants, so changing
			/// a value here alone would not change which slot a property reads.
			/// </summary>
			public const string EndTime = "EndTime";
			public const string LastAccessed = "LastAccessed";
			public const string Module = "Module";
			public const string StartTime = "StartTime";
		}

		#endregion
	}
	#endregion

}
