/*
 * Describes a launchable application as a persisted document entity: its name, path, working
 * directory, info URL, type, availability flag and priority, all kept in the base class's
 * Attributes collection. It also owns composite links to its descriptions (each with a
 * LanguageID), its icon and its module mappings, read through Associated under the keys in the
 * nested Association class. Of the associations declared on the class, only those three have
 * accessors here, and all three are read-only. Registration in the constructor runs before the
 * IsNull helper is built over the same Attributes collection.
 */
using System;
using Garvidor.Common.BaseContracts.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "APPDEF")]
	[Association("AppDefinition", "AppPreferences", 1, AggregationType.Associate, false)]
	[Association("AppDefinition", "AppGroupMembership", 0, AggregationType.Associate, false)]
	[Association("AppDescription", "AppDescription", 0, AggregationType.Composite, true)]
	[Association("AppIcon", "AppIcon", 1, AggregationType.Composite, true)]
	[Association("ApplicationModuleMapping", "ApplicationModuleMapping", 0,
		AggregationType.Composite, true)]
	public class AppDefinition : DocumentEntity
	{
		#region members

		private AppDefinitionIsNull m_IsNull;

		public AppDefinitionIsNull IsNull
		{
			get { return m_IsNull; }
		}

		#endregion members

		#region constructors

		/// <summary>
		/// Strings pass a nonzero number: 32 for the name and 512 for the URL, path and working
		/// directory. The enum, Boolean and Int32 attributes pass 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(AppDefinition.Attribute.ApplicationInfoUrl, 512, typeof(String));
			AddAttributeInfo(AppDefinition.Attribute.ApplicationName, 32, typeof(String));
			AddAttributeInfo(AppDefinition.Attribute.ApplicationPath, 512, typeof(String));
			AddAttributeInfo(AppDefinition.Attribute.ApplicationType, 0, typeof(ApplicationTypeEnum));
			AddAttributeInfo(AppDefinition.Attribute.ApplicationWorkingDirectory, 512, typeof(String));
			AddAttributeInfo(AppDefinition.Attribute.IsAvailable, 0, typeof(Boolean));
			AddAttributeInfo(AppDefinition.Attribute.Priority, 0, typeof(Int32));
		}

		public AppDefinition()
		{
			InitialiseAttributes();
			m_IsNull = new AppDefinitionIsNull(Attributes);
		}

		#endregion constructors
		#region Attributes

		#region ApplicationInfoUrl attribute

		/// <summary>
		/// Get/Set ApplicationInfoUrl
		/// </summary>
		public String ApplicationInfoUrl
		{
			get { return Attributes[Attribute.ApplicationInfoUrl].Value as String; }
			set { Attributes[Attribute.ApplicationInfoUrl].Value = value; }
		}

		#endregion //ApplicationInfoUrl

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

		#region ApplicationPath attribute

		/// <summary>
		/// Get/Set ApplicationPath
		/// </summary>
		public String ApplicationPath
		{
			get { return Attributes[Attribute.ApplicationPath].Value as String; }
			set { Attributes[Attribute.ApplicationPath].Value = value; }
		}

		#endregion //ApplicationPath

		#region ApplicationType attribute

		/// <summary>
		/// Get/Set ApplicationType
		/// </summary>
		public ApplicationTypeEnum ApplicationType
		{
			// This is an unboxing cast to the enum, so a null Value throws here. IsAvailable and
			// Priority behave the same, so consult IsNull before reading any of the three.
			get { return (ApplicationTypeEnum) Attributes[Attribute.ApplicationType].Value; }
			set { Attributes[Attribute.ApplicationType].Value = value; }
		}

		#endregion //ApplicationType

		#region ApplicationWorkingDirectory attribute

		/// <summary>
		/// Get/Set ApplicationWorkingDirectory
		/// </summary>
		public String ApplicationWorkingDirectory
		{
			get { return Attributes[Attribute.ApplicationWorkingDirectory].Value as String; }
			set { Attributes[Attribute.ApplicationWorkingDirectory].Value = value; }
		}

		#endregion //ApplicationWorkingDirectory

		#region IsAvailable attribute

		/// <summary>
		/// Get/Set IsAvailable
		/// </summary>
		public Boolean IsAvailable
		{
			get { return (Boolean) Attributes[Attribute.IsAvailable].Value; }
			set { Attributes[Attribute.IsAvailable].Value = value; }
		}

		#endregion //IsAvailable

		#region Priority attribute

		/// <summary>
		/// Get/Set Priority
		/// </summary>
		public Int32 Priority
		{
			get { return (Int32) Attributes[Attribute.Priority].Value; }
			set { Attributes[Attribute.Priority].Value = value; }
		}

		#endregion //Priority
		#endregion

		#region Associations

		#region Association "AppDescription" methods

		/// <summary>
		/// Get/Create the associated AppDescription
		/// </summary>
		public EntityList<AppDescription> AppDescription
		{
			// Returns the list view of the association, cast to EntityList<AppDescription>. There
			// is no setter, so callers work with the returned list instead of assigning a new one.
			get { return (EntityList<AppDescription>) Associated[AppDefinition.Association.AppDescription].AsList; }
		}

		#endregion // Association "AppDescription" methods
		#region Association "AppIcon" methods

		/// <summary>
		/// Get the associated AppIcon
		/// </summary>
		public AppIcon AppIcon
		{
			// Reads the single-object view of the icon association. With no setter, the icon
			// cannot be replaced through this property.
			get { return (AppIcon) Associated[AppDefinition.Association.AppIcon].AsObject; }
		}

		#endregion // Association "AppIcon" methods

		#region Association "ApplicationModuleMapping" methods

		/// <summary>
		/// Get/Create the associated ApplicationModuleMapping
		/// </summary>
		public EntityList<ApplicationModuleMapping> ApplicationModuleMapping
		{
			// Indexes Associated with the unqualified Association constant. Inside this class that
			// name resolves to the nested AppDefinition.Association, the same keys the other
			// accessors spell out in full.
			get { return (EntityList<ApplicationModuleMapping>) Associated[Association.ApplicationModuleMapping].AsList; }
		}

		#endregion // Association "ApplicationModuleMapping" methods

		#endregion // Associations

		#region Attribute and Association classes

		/// <summary>
		///	Properties reachable from AppDefinition instances.
		/// </summary>
		public static class Association
		{
			/// <summary>
			/// Each key equals the first argument of one class-level Association attribute, and it
			/// is the string the accessors use to index Associated.
			/// </summary>
			public const string AppDescription = "AppDescription";
			public const string AppIcon = "AppIcon";
			public const string ApplicationModuleMapping = "ApplicationModuleMapping";
		}

		/// <summary>
		/// These names are shared by InitialiseAttributes and the property accessors, so
		/// registration and lookup use the same string.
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
		#endregion // Attribute and Association classes
	}
}
