/*
 * Reports, per entity type, which stored attributes currently hold no value. An abstract base
 * keeps the attribute table it is handed. Each derived class exposes one read-only bool per
 * attribute, named exactly like the key its getter looks up, and that getter returns true when the
 * entry's Value is null. Nothing is cached, so each read consults the held table at the moment the
 * property is read. The classes are marked Serializable, so the held table is serialized along
 * with a helper. Two classes here add no properties at all and only wrap the table under a typed
 * name.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    #region IsNull Helper Classes

    /// <summary>
    /// Base for the helpers: it stores the attribute table and adds no checks of its own, so every
    /// null test lives in a subclass.
    /// </summary>
    [Serializable]
    public abstract class IsNullHelper
    {
        /// <summary>
        /// Protected so that derived getters can index it by attribute name; within these classes
        /// it is assigned only in the constructor.
        /// </summary>
        protected AttributeHashtable m_Attributes;
        /// <summary>
        /// Stores the table as given, with no null check; a null table would only fail later, with
        /// a NullReferenceException on the first property read, not here.
        /// </summary>
        public IsNullHelper(AttributeHashtable attributes)
        {
            m_Attributes = attributes;
        }
    }

    /// <summary>
    /// Covers seven application-definition attributes; each getter compares that key's Value with
    /// null and nothing more, so the type or content of a stored value never matters.
    /// </summary>
    [Serializable]
    public class AppDefinitionIsNull : IsNullHelper
    { 
        public AppDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ApplicationInfoUrl
        {
            get { return m_Attributes["ApplicationInfoUrl"].Value == null; }
        }

        public bool ApplicationName
        {
            get { return m_Attributes["ApplicationName"].Value == null; }
        }

        public bool ApplicationPath
        {
            get { return m_Attributes["ApplicationPath"].Value == null; }
        }

        public bool ApplicationType
        {
            get { return m_Attributes["ApplicationType"].Value == null; }
        }

        public bool ApplicationWorkingDirectory
        {
            get { return m_Attributes["ApplicationWorkingDirectory"].Value == null; }
        }

        /// <summary>
        /// Tests presence, not truth: a stored false gives false here, and only a null Value gives
        /// true.
        /// </summary>
        public bool IsAvailable
        {
            get { return m_Attributes["IsAvailable"].Value == null; }
        }

        /// <summary>
        /// A stored priority of 0 is still a value, so this returns false; true means no priority
        /// object is stored at all.
        /// </summary>
        public bool Priority
        {
            get { return m_Attributes["Priority"].Value == null; }
        }
    }
    /// <summary>
    /// Four checks; LanguageID is tested exactly like the text fields, by a null Value alone.
    /// </summary>
    [Serializable]
    public class AppDescriptionIsNull : IsNullHelper
    { 
        public AppDescriptionIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ContentsBoxHtml
        {
            get { return m_Attributes["ContentsBoxHtml"].Value == null; }
        }

        public bool Label
        {
            get { return m_Attributes["Label"].Value == null; }
        }

        public bool LanguageID
        {
            get { return m_Attributes["LanguageID"].Value == null; }
        }

        public bool Tooltip
        {
            get { return m_Attributes["Tooltip"].Value == null; }
        }
    }
    [Serializable]
    public class AppGroupIsNull : IsNullHelper
    { 
        public AppGroupIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool GroupName
        {
            get { return m_Attributes["GroupName"].Value == null; }
        }
    }
    /// <summary>
    /// Declares no checks, so callers get a typed helper with no per-attribute property to read.
    /// </summary>
    [Serializable]
    public class AppGroupMembershipIsNull : IsNullHelper
    { 
        public AppGroupMembershipIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }
    }
    /// <summary>
    /// IconData and IconFormat are separate entries, so one can report null while the other does
    /// not.
    /// </summary>
    [Serializable]
    public class AppIconIsNull : IsNullHelper
    { 
        public AppIconIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool IconData
        {
            get { return m_Attributes["IconData"].Value == null; }
        }

        public bool IconFormat
        {
            get { return m_Attributes["IconFormat"].Value == null; }
        }
    }
    /// <summary>
    /// ShowFullScreen and ShowLaunchMenu, like IsAvailable, report whether a flag is stored, not
    /// whether it is on.
    /// </summary>
    [Serializable]
    public class AppPreferencesIsNull : IsNullHelper
    { 
        public AppPreferencesIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ApplicationName
        {
            get { return m_Attributes["ApplicationName"].Value == null; }
        }

        public bool ShowFullScreen
        {
            get { return m_Attributes["ShowFullScreen"].Value == null; }
        }

        public bool ShowLaunchMenu
        {
            get { return m_Attributes["ShowLaunchMenu"].Value == null; }
        }
    }
    /// <summary>
    /// EntryDate is true only when no date object is stored; any stored date, even a default one,
    /// counts as present.
    /// </summary>
    [Serializable]
    public class AuditLogIsNull : IsNullHelper
    { 
        public AuditLogIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool AuditAction
        {
            get { return m_Attributes["AuditAction"].Value == null; }
        }

        public bool Details
        {
            get { return m_Attributes["Details"].Value == null; }
        }

        public bool EntryDate
        {
            get { return m_Attributes["EntryDate"].Value == null; }
        }
    }
    /// <summary>
    /// OldValue and NewValue are separate entries, so a change with a null OldValue entry and a set
    /// NewValue reports true and false.
    /// </summary>
    [Serializable]
    public class AuditLogChangeIsNull : IsNullHelper
    { 
        public AuditLogChangeIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool Field
        {
            get { return m_Attributes["Field"].Value == null; }
        }

        public bool NewValue
        {
            get { return m_Attributes["NewValue"].Value == null; }
        }

        public bool OldValue
        {
            get { return m_Attributes["OldValue"].Value == null; }
        }
    }
    /// <summary>
    /// Four independent checks; LoginDate and LoginName can differ, e.g. a name stored with no date
    /// gives false and true.
    /// </summary>
    [Serializable]
    public class AuthTokenIsNull : IsNullHelper
    { 
        public AuthTokenIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool Application
        {
            get { return m_Attributes["Application"].Value == null; }
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool LoginDate
        {
            get { return m_Attributes["LoginDate"].Value == null; }
        }

        public bool LoginName
        {
            get { return m_Attributes["LoginName"].Value == null; }
        }
    }
    /// <summary>
    /// The widest helper, with fifteen checks; an IncorrectLoginCount of 0 or an IsLocked of false
    /// still counts as present and returns false.
    /// </summary>
    [Serializable]
    public class BusinessRoleIsNull : IsNullHelper
    { 
        public BusinessRoleIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }

        /// <summary>
        /// The key is spelled EMail, matching the property name, and the getter looks up that exact
        /// string.
        /// </summary>
        public bool EMail
        {
            get { return m_Attributes["EMail"].Value == null; }
        }

        public bool EncryptedAuthToken
        {
            get { return m_Attributes["EncryptedAuthToken"].Value == null; }
        }

        public bool FirstName
        {
            get { return m_Attributes["FirstName"].Value == null; }
        }

        public bool FullPath
        {
            get { return m_Attributes["FullPath"].Value == null; }
        }

        public bool IncorrectLoginCount
        {
            get { return m_Attributes["IncorrectLoginCount"].Value == null; }
        }

        public bool IsLocked
        {
            get { return m_Attributes["IsLocked"].Value == null; }
        }

        public bool LastName
        {
            get { return m_Attributes["LastName"].Value == null; }
        }

        public bool LoginName
        {
            get { return m_Attributes["LoginName"].Value == null; }
        }

        public bool Password
        {
            get { return m_Attributes["Password"].Value == null; }
        }

        public bool PasswordChangedDate
        {
            get { return m_Attributes["PasswordChangedDate"].Value == null; }
        }

        public bool PasswordExpiry
        {
            get { return m_Attributes["PasswordExpiry"].Value == null; }
        }

        public bool RoleType
        {
            get { return m_Attributes["RoleType"].Value == null; }
        }

        public bool Status
        {
            get { return m_Attributes["Status"].Value == null; }
        }
    }
    /// <summary>
    /// A stored MaxLoginRetryAttempts of 0 still gives false; only a null Value gives true.
    /// </summary>
    [Serializable]
    public class CompanyDefinitionIsNull : IsNullHelper
    { 
        public CompanyDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }

        public bool MaxLoginRetryAttempts
        {
            get { return m_Attributes["MaxLoginRetryAttempts"].Value == null; }
        }

        public bool PasswordExpiryNotification
        {
            get { return m_Attributes["PasswordExpiryNotification"].Value == null; }
        }

        public bool PasswordValidity
        {
            get { return m_Attributes["PasswordValidity"].Value == null; }
        }

        public bool Status
        {
            get { return m_Attributes["Status"].Value == null; }
        }
    }
    /// <summary>
    /// A LicenseCount of 0 is a stored value, so LicenseCount here returns false for it.
    /// </summary>
    [Serializable]
    public class CompanyLicenseIsNull : IsNullHelper
    { 
        public CompanyLicenseIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ApplicationName
        {
            get { return m_Attributes["ApplicationName"].Value == null; }
        }

        public bool ChangedBy
        {
            get { return m_Attributes["ChangedBy"].Value == null; }
        }

        public bool LicenseCount
        {
            get { return m_Attributes["LicenseCount"].Value == null; }
        }

        public bool ValidFrom
        {
            get { return m_Attributes["ValidFrom"].Value == null; }
        }
    }
    /// <summary>
    /// Five URL checks, each reading only its own key, so one missing URL does not affect the
    /// others.
    /// </summary>
    [Serializable]
    public class WelmelioConfigurationIsNull : IsNullHelper
    { 
        public WelmelioConfigurationIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ContactUrl
        {
            get { return m_Attributes["ContactUrl"].Value == null; }
        }

        public bool HomeUrl
        {
            get { return m_Attributes["HomeUrl"].Value == null; }
        }

        public bool MyGarvidorUrl
        {
            get { return m_Attributes["MyGarvidorUrl"].Value == null; }
        }

        public bool NewsUrl
        {
            get { return m_Attributes["NewsUrl"].Value == null; }
        }

        public bool SupportUrl
        {
            get { return m_Attributes["SupportUrl"].Value == null; }
        }
    }
    /// <summary>
    /// Looks up the key UserName, while SignOnDetailsIsNull looks up Username; each getter's string
    /// matches its own property, so the two helpers read differently spelled keys.
    /// </summary>
    [Serializable]
    public class InvalidLoginAttemptIsNull : IsNullHelper
    { 
        public InvalidLoginAttemptIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool AttemptDate
        {
            get { return m_Attributes["AttemptDate"].Value == null; }
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool Password
        {
            get { return m_Attributes["Password"].Value == null; }
        }

        public bool Reason
        {
            get { return m_Attributes["Reason"].Value == null; }
        }

        public bool UserName
        {
            get { return m_Attributes["UserName"].Value == null; }
        }
    }
    /// <summary>
    /// Two checks, DateUsed and Password, read independently from the same table.
    /// </summary>
    [Serializable]
    public class PasswordHistoryIsNull : IsNullHelper
    { 
        public PasswordHistoryIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool DateUsed
        {
            get { return m_Attributes["DateUsed"].Value == null; }
        }

        public bool Password
        {
            get { return m_Attributes["Password"].Value == null; }
        }
    }
    /// <summary>
    /// UseDefaultCredentials is tested for a stored value just like the string entries beside it,
    /// so a stored false returns false.
    /// </summary>
    [Serializable]
    public class ProxyDetailsIsNull : IsNullHelper
    { 
        public ProxyDetailsIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ProxyDomain
        {
            get { return m_Attributes["ProxyDomain"].Value == null; }
        }

        public bool ProxyPassword
        {
            get { return m_Attributes["ProxyPassword"].Value == null; }
        }

        public bool ProxyServer
        {
            get { return m_Attributes["ProxyServer"].Value == null; }
        }

        public bool ProxyUsername
        {
            get { return m_Attributes["ProxyUsername"].Value == null; }
        }

        public bool UseDefaultCredentials
        {
            get { return m_Attributes["UseDefaultCredentials"].Value == null; }
        }
    }
    /// <summary>
    /// Three checks; ApplicationName, CompanyCode and RoleName are looked up under those exact
    /// keys.
    /// </summary>
    [Serializable]
    public class RoleDefinitionIsNull : IsNullHelper
    { 
        public RoleDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool ApplicationName
        {
            get { return m_Attributes["ApplicationName"].Value == null; }
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool RoleName
        {
            get { return m_Attributes["RoleName"].Value == null; }
        }
    }
    /// <summary>
    /// Declares no checks; like AppGroupMembershipIsNull, it only wraps the table under a typed
    /// name.
    /// </summary>
    [Serializable]
    public class RoleMembershipIsNull : IsNullHelper
    { 
        public RoleMembershipIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }
    }
    /// <summary>
    /// Format and Url are checked separately against their own keys.
    /// </summary>
    [Serializable]
    public class RssFeedIsNull : IsNullHelper
    { 
        public RssFeedIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool Format
        {
            get { return m_Attributes["Format"].Value == null; }
        }

        public bool Url
        {
            get { return m_Attributes["Url"].Value == null; }
        }
    }
    [Serializable]
    public class SessionHistoryIsNull : IsNullHelper
    { 
        public SessionHistoryIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool Module
        {
            get { return m_Attributes["Module"].Value == null; }
        }

        public bool StartTime
        {
            get { return m_Attributes["StartTime"].Value == null; }
        }
    }
    /// <summary>
    /// Repeats Module and StartTime from SessionHistoryIsNull and adds EndTime and LastAccessed;
    /// both classes derive directly from IsNullHelper, so neither can stand in for the other.
    /// </summary>
    [Serializable]
    public class SessionHistoryExtendedIsNull : IsNullHelper
    { 
        public SessionHistoryExtendedIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        /// <summary>
        /// True while no EndTime object is stored in the table.
        /// </summary>
        public bool EndTime
        {
            get { return m_Attributes["EndTime"].Value == null; }
        }

        public bool LastAccessed
        {
            get { return m_Attributes["LastAccessed"].Value == null; }
        }

        public bool Module
        {
            get { return m_Attributes["Module"].Value == null; }
        }

        public bool StartTime
        {
            get { return m_Attributes["StartTime"].Value == null; }
        }
    }
    /// <summary>
    /// Four checks; note the key Username, spelled differently from InvalidLoginAttemptIsNull's
    /// UserName.
    /// </summary>
    [Serializable]
    public class SignOnDetailsIsNull : IsNullHelper
    { 
        public SignOnDetailsIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool Password
        {
            get { return m_Attributes["Password"].Value == null; }
        }

        /// <summary>
        /// A stored false for RememberMe is still present and gives false; only a null Value gives
        /// true.
        /// </summary>
        public bool RememberMe
        {
            get { return m_Attributes["RememberMe"].Value == null; }
        }

        public bool Username
        {
            get { return m_Attributes["Username"].Value == null; }
        }
    }
    #endregion
}
