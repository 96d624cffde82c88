/*
 * Persisted per-application display preferences: an application name plus full-screen and
 * launch-menu flags, kept in the base attribute collection. The entity points to one AppDefinition
 * through the Associated collection. Its class attributes declare it as part of SignOnDetails. The
 * constructor registers the three attributes before building the IsNull view.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	/// <summary>
	/// AppPreferences
	/// </summary>
	[PersistenceInfo("OBID", "APPPRF")]
	[Association(Association.AppDefinition, "AppDefinition", 1, AggregationType.Collection, true)]
	[Association("AppPreferences", "SignOnDetails", 1, AggregationType.Composite, false)]
	[Serializable]					
	public class AppPreferences: DocumentEntity
	{	
		#region Attributes

		private void InitialiseAttributes()
		{
		
			// ApplicationName is stored here as its own attribute, separate from the linked
			// AppDefinition's ApplicationName, so the two can differ.
			AddAttributeInfo(Attribute.ApplicationName, 32,typeof(String));
			AddAttributeInfo(Attribute.ShowFullScreen, 0,typeof(Boolean));
			AddAttributeInfo(Attribute.ShowLaunchMenu, 0,typeof(Boolean));
		}

		public string ApplicationName
		{
			get { return	Attributes[Attribute.ApplicationName].Value as string; }
			set { Attributes[Attribute.ApplicationName].Value = value; }
		}
		public bool	ShowFullScreen
		{
			// This is an unboxing cast, as is the ShowLaunchMenu getter. A null stored value
			// throws NullReferenceException instead of reading as false.
			get { return	(bool)												Attributes[Attribute.ShowFullScreen].Value; }
			set { Attributes[Attribute.ShowFullScreen].Value = value; }
		}
		public bool	ShowLaunchMenu
		{
			get { return	(bool)												Attributes[Attribute.ShowLaunchMenu].Value; }
			set { Attributes[Attribute.ShowLaunchMenu].Value = value; }
		}

        #endregion
	
		#region Associations

		/// <summary>
		/// The getter reads the association as one object. The setter replaces the contents of the
		/// association list with the given definition.
		/// </summary>
		public AppDefinition					    AppDefinition								{
																									get{ return (AppDefinition)						Associated[Association.AppDefinition].AsObject;}
																									set{
																										Associated[Association.AppDefinition].AsList.Replace(value);}
																								}
		#endregion

		#region IsNull Implementation
		private AppPreferencesIsNull				m_IsNull;					
		public AppPreferencesIsNull					IsNull				{get {return m_IsNull;}}
		#endregion
		
		/// <summary>
		/// InitialiseAttributes runs first because AppPreferencesIsNull wraps the same Attributes
		/// collection.
		/// </summary>
		public AppPreferences():base()										
    	{										
			InitialiseAttributes();
			m_IsNull = new AppPreferencesIsNull(Attributes);
		}
		
		#region Inner classes
		/// <summary>
		/// Class contains the constants that define the associations of this entity.
		/// </summary>
		public static class Association
		{
			public const string AppDefinition = "AppDefinition";
		}
		
		/// <summary>
		/// Class contains the constants that define the attributes of the entity.
		/// </summary>
		public static class Attribute
		{
			public const string ApplicationName = "ApplicationName";
			public const string ShowFullScreen = "ShowFullScreen";
			public const string ShowLaunchMenu = "ShowLaunchMenu";
		}

		#endregion
	}
}
