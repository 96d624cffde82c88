/*
 * Records a session as a module and a start time, and links it to one user and one company. Both
 * links carry the last flag true and are exposed as object properties. UserDefinition declares the
 * matching UserDefinition link back with the flag false and no property. Besides the linked
 * objects, the class offers the Guid key held on each link, read through the link's
 * AssociationKey.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
	#region class SessionHistory

	/// <summary>
	/// Entity class for Authentication.SessionHistory
	/// </summary>
	[Serializable]
	[Garvidor.Common.BaseEntities.AssociationAttribute("CompanyDefinition", "CompanyDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, true ) ]
	[Garvidor.Common.BaseEntities.AssociationAttribute("UserDefinition", "UserDefinition", 1, Garvidor.Common.BaseEntities.AggregationType.Aggregate, true ) ]
	[Garvidor.Common.BaseEntities.PersistenceInfo( "OBID", "SESHST" )]
	public class SessionHistory : Garvidor.Common.BaseEntities.DocumentEntity
	{
		private SessionHistoryIsNull m_IsNull;
		
		/// <summary>
		/// Provides a means of setting attributes to null.
		/// For use by the Enterprise Service (DataWriter and Xmlservices).
		/// For more details see Nullable Attributes
		/// </summary>	
		public SessionHistoryIsNull IsNull
		{
			get { return m_IsNull; }
		}

		/// <summary>
		/// Initialises all the attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			// Module is stored as a ModuleEnum value and StartTime as a DateTime, both with size
			// 0. Their getters unbox with direct casts, so a slot holding null throws on read
			// instead of giving a default.
			base.AddAttributeInfo( "Module", 0, typeof(Garvidor.Common.Services.Authentication.Entities.ModuleEnum) );
			base.AddAttributeInfo( "StartTime", 0, typeof(System.DateTime) );
		}

		/// <summary>
		/// Public Constructor
		/// </summary>
		public SessionHistory()
		{
			InitialiseAttributes();
			m_IsNull = new SessionHistoryIsNull( base.Attributes );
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
			// Setting a link passes the value to Replace on the link's list view, while reading
			// uses the single-object view.
			set { base.Associated["UserDefinition"].AsList.Replace(value); }
		}

		public CompanyDefinition CompanyDefinition
		{
			get { return (CompanyDefinition)base.Associated["CompanyDefinition"].AsObject; }
			set { base.Associated["CompanyDefinition"].AsList.Replace(value); }
		}


		public System.Guid CompanyOBID
		{
			// Takes OBID from the link's AssociationKey rather than from the CompanyDefinition
			// object, so no call to the object view is made. UserOBID below works the same way for
			// the user link.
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
			public const string Module = "Module";
			public const string StartTime = "StartTime";
		}

		#endregion
	}
	#endregion

}
