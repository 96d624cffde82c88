/*
 * Persisted, named group of applications. Its one attribute is GroupName, and its memberships are
 * exposed as a list through the Associated collection. The class attributes also declare a
 * collection association to UserGroupMembership, which has no property here. The constructor
 * registers GroupName before creating the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppGroup
	/// </summary>
	[PersistenceInfo("OBID", "APPGRP")]
	[Association(Association.AppGroupMembership, "AppGroupMembership", 0, AggregationType.Composite, true)]
	[Association("AppGroup", "UserGroupMembership", 0, AggregationType.Collection, false)]
	[Serializable]					
	public class AppGroup: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			AddAttributeInfo(Attribute.GroupName, 64,typeof(String));
		}

		public string GroupName
		{
			get { return	Attributes[Attribute.GroupName].Value as string; }
			set { Attributes[Attribute.GroupName].Value = value; }
		}

        #endregion
	
		#region Associations

		/// <summary>
		/// There is no setter, so changes to the memberships go through the returned list itself.
		/// </summary>
		public EntityList<AppGroupMembership>	AppGroupMembership							{ get{ return (EntityList<AppGroupMembership>)						Associated[Association.AppGroupMembership].AsList;} }
		#endregion

		#region IsNull Implementation
		private AppGroupIsNull						m_IsNull;					
		public AppGroupIsNull						IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// GroupName must be registered before AppGroupIsNull wraps Attributes.
		/// </summary>
		public AppGroup():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppGroupIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the associations of this entity.
		/// </summary>
		public static class Association
		{
			public const string AppGroupMembership = "AppGroupMembership";
		}
		
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string GroupName = "GroupName";
		}

		#endregion
	}
}
