/*
 * Holds display preferences for one application as a persisted document entity: an application
 * name plus full-screen and launch-menu flags, stored in the base class's Attributes collection.
 * It declares a composite link to SignOnDetails and an associative link to AppDefinition, and only
 * the latter has an accessor. ApplicationName is stored as its own string alongside that link. The
 * constructor registers the three attributes before it builds the IsNull helper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities

{
	[Serializable]
	[PersistenceInfo("OBID", "APPPRF")]
	[Association("AppDefinition", "AppDefinition", 1, AggregationType.Associate, true)]
	[Association("AppPreferences", "SignOnDetails", 1, AggregationType.Composite, false)]
	public class AppPreferences : DocumentEntity
	{
		#region members

		private AppPreferencesIsNull m_IsNull;

		public AppPreferencesIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		/// <summary>
		/// The name is registered with 32, the same number AppDefinition uses for its
		/// ApplicationName; the two flags pass 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(AppPreferences.Attribute.ApplicationName, 32, typeof(String));
			AddAttributeInfo(AppPreferences.Attribute.ShowFullScreen, 0, typeof(Boolean));
			AddAttributeInfo(AppPreferences.Attribute.ShowLaunchMenu, 0, typeof(Boolean));
		}

		public AppPreferences()
		{
			InitialiseAttributes();
			m_IsNull = new AppPreferencesIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region ApplicationName attribute

		/// <summary>
		/// Get/Set ApplicationName
		/// </summary>
		public String ApplicationName
		{
			get { return Attributes[Attribute.ApplicationName].Value as String; }
			set { Attributes[Attribute.ApplicationName].Value = value; }
		}

		#endregion //ApplicationName

		#region ShowFullScreen attribute

		/// <summary>
		/// Get/Set ShowFullScreen
		/// </summary>
		public Boolean ShowFullScreen
		{
			// This is an unboxing cast, so a null Value throws; ShowLaunchMenu behaves the same.
			// Check IsNull.ShowFullScreen before reading.
			get { return (Boolean) Attributes[Attribute.ShowFullScreen].Value; }
			set { Attributes[Attribute.ShowFullScreen].Value = value; }
		}

		#endregion //ShowFullScreen

		#region ShowLaunchMenu attribute

		/// <summary>
		/// Get/Set ShowLaunchMenu
		/// </summary>
		public Boolean ShowLaunchMenu
		{
			get { return (Boolean) Attributes[Attribute.ShowLaunchMenu].Value; }
			set { Attributes[Attribute.ShowLaunchMenu].Value = value; }
		}

		#endregion //ShowLaunchMenu
		#endregion
		#region Associations

		#region Association "AppDefinition" methods

		/// <summary>
		/// Get/set the associated AppDefinition
		/// </summary>
		public AppDefinition AppDefinition
		{
			// The getter reads the single-object view of the link. The setter hands the value to
			// Replace on the list view of the same Associated entry.
			get { return (AppDefinition) Associated[AppPreferences.Association.AppDefinition].AsObject; }
			set { Associated[AppPreferences.Association.AppDefinition].AsList.Replace(value); }
		}

		#endregion // Association "AppDefinition" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AppPreferences instances.
		/// </summary>
		public static class Association
		{
			public const string AppDefinition = "AppDefinition";
		}

		public static class Attribute
		{
			public const string ApplicationName = "ApplicationName";
			public const string ShowFullScreen = "ShowFullScreen";
			public const string ShowLaunchMenu = "ShowLaunchMenu";
		}

		#endregion // Attribute and Association classes

	}
}
