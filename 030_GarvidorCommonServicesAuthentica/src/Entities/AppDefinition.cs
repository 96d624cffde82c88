/*
 * Persisted entity describing a launchable application: name, path, working directory, info URL,
 * type, availability and priority. All of these are stored in the base entity's attribute
 * collection under the names in the nested Attribute class. The constructor registers those
 * attributes and then builds the IsNull view over the same collection, so both happen before any
 * property is read. Descriptions and an icon are reached through the Associated collection. Group
 * memberships and preferences are declared only in the class attributes and have no property here.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppDefinition
	/// </summary>
	[PersistenceInfo("OBID", "APPDEF")]
	[Association(Association.AppDescription, "AppDescription", 0, AggregationType.Composite, true)]
	[Association(Association.AppIcon, "AppIcon", 1, AggregationType.Composite, true)]
	[Association("AppDefinition", "AppGroupMembership", 0, AggregationType.Collection, false)]
	[Association("AppDefinition", "AppPreferences", 1, AggregationType.Collection, false)]
	[Serializable]					
	public class AppDefinition: DocumentEntity
	{	
		#region Attributes

		/// <summary>
		/// Each attribute is registered under its name constant with a numeric argument and a CLR
		/// type. The typed properties below cast to exactly these types, so a change here must
		/// match its property.
		/// </summary>
		private void InitialiseAttributes()
		{
		
			AddAttributeInfo(Attribute.ApplicationInfoUrl, 512,typeof(String));
			AddAttributeInfo(Attribute.ApplicationName, 32,typeof(String));
			AddAttributeInfo(Attribute.ApplicationPath, 512,typeof(String));
			AddAttributeInfo(Attribute.ApplicationType, 0,typeof(ApplicationTypeEnum));
			AddAttributeInfo(Attribute.ApplicationWorkingDirectory, 512,typeof(String));
			AddAttributeInfo(Attribute.IsAvailable, 0,typeof(Boolean));
			AddAttributeInfo(Attribute.Priority, 0,typeof(Int32));
		}

		public string ApplicationInfoUrl
		{
			// The as cast yields null when no string is stored.
			get { return	Attributes[Attribute.ApplicationInfoUrl].Value as string; }
			set { Attributes[Attribute.ApplicationInfoUrl].Value = value; }
		}
		public string ApplicationName
		{
			get { return	Attributes[Attribute.ApplicationName].Value as string; }
			set { Attributes[Attribute.ApplicationName].Value = value; }
		}
		public string ApplicationPath
		{
			get { return	Attributes[Attribute.ApplicationPath].Value as string; }
			set { Attributes[Attribute.ApplicationPath].Value = value; }
		}
		public ApplicationTypeEnum ApplicationType
		{
			// This is an unboxing cast, as are the IsAvailable and Priority getters. A null stored
			// value throws NullReferenceException, and a value of another type throws
			// InvalidCastException.
			get { return	(ApplicationTypeEnum)								Attributes[Attribute.ApplicationType].Value; }
			set { Attributes[Attribute.ApplicationType].Value = value; }
		}
		public string ApplicationWorkingDirectory
		{
			get { return	Attributes[Attribute.ApplicationWorkingDirectory].Value as string; }
			set { Attributes[Attribute.ApplicationWorkingDirectory].Value = value; }
		}
		public bool	IsAvailable
		{
			get { return	(bool)												Attributes[Attribute.IsAvailable].Value; }
			set { Attributes[Attribute.IsAvailable].Value = value; }
		}
		public int	Priority
		{
			get { return	(int)												Attributes[Attribute.Priority].Value; }
			set { Attributes[Attribute.Priority].Value = value; }
		}

        #endregion
	
		#region Associations

		/// <summary>
		/// AppDescription returns its association as a list and AppIcon returns its association as
		/// a single object. Neither property has a setter.
		/// </summary>
		public EntityList<AppDescription>	    AppDescription								{ get{ return (EntityList<AppDescription>)							Associated[Association.AppDescription].AsList;} }
		public AppIcon							AppIcon										{ get{ return (AppIcon)												Associated[Association.AppIcon].AsObject;} }
		#endregion

		#region IsNull Implementation
		private AppDefinitionIsNull					m_IsNull;					
		public AppDefinitionIsNull					IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// InitialiseAttributes must run before AppDefinitionIsNull is built over Attributes and
		/// before any property indexes it.
		/// </summary>
		public AppDefinition():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppDefinitionIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the associations of this entity.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// These are the keys into Associated, and they match the names used in the class-level
			/// Association attributes.
			/// </summary>
			public const string AppDescription = "AppDescription";
			public const string AppIcon = "AppIcon";
		}
		
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string ApplicationInfoUrl = "ApplicationInfoUrl";
			public const string ApplicationName = "ApplicationName";
			public const string ApplicationPath = "ApplicationPath";
			public const string ApplicationType = "ApplicationType";
			public const string ApplicationWorkingDirectory = "ApplicationWorkingDirectory";
			public const string IsAvailable = "IsAvailable";
			public const string Priority = "Priority";
		}

		#endregion
	}
}
