/*
 * Holds persisted settings for file-transfer push delivery: host, folder, user name and password,
 * plus the Active, IsSFTP and UserPassive flags. Fields sit in the keyed attribute collection
 * behind typed properties. Two single links, to a rule group action and a business role, are
 * reached through the associated-object collection. The constructor registers every field before
 * the null-flag helper is built over that collection.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AGTPFP", "GalvoVan_NET")]
    [Serializable]
	[Association("RuleGroupAction", "RuleGroupAction", 1, AggregationType.Composition, true)]
	[Association("AeeBusRole", "AeeBusRole", 1, AggregationType.Composition, true)]
	public class AGTPushConfigFTP : DocumentEntity 
	{
        #region Properties
        private AGTPushConfigFTPIsNull m_IsNull;
        public AGTPushConfigFTPIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // Host is capped at 100, Folder at 255, and UserName and Password at 50 each. The
            // three Boolean flags are registered with size 0.
            AddAttributeInfo("Active", 0, typeof(Boolean));
            AddAttributeInfo("Folder", 255, typeof(String));
            AddAttributeInfo("Host", 100, typeof(String));
            AddAttributeInfo("IsSFTP", 0, typeof(Boolean));
            AddAttributeInfo("Password", 50, typeof(String));
            AddAttributeInfo("UserName", 50, typeof(String));
            AddAttributeInfo("UserPassive", 0, typeof(Boolean));
        }

        public static class Attribute
        {
            public const string Active = "Active";
            public const string Folder = "Folder";
            public const string Host = "Host";
            public const string IsSFTP = "IsSFTP";
            public const string Password = "Password";
            public const string UserName = "UserName";
            public const string UserPassive = "UserPassive";
        }
        #endregion

        public AGTPushConfigFTP()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTPushConfigFTPIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        /// <summary>
        /// Active, IsSFTP and UserPassive each unbox to Boolean, so reading one that was never set
        /// throws rather than returning false.
        /// </summary>
        public Boolean Active {
            get {
                return (Boolean)(Attributes["Active"].Value);
            }
            set {
                Attributes["Active"].Value = value;
            }
        }

        public String Folder {
            get {
                return Attributes["Folder"].Value as String;
            }
            set {
                Attributes["Folder"].Value = value;
            }
        }

        public String Host {
            get {
                return Attributes["Host"].Value as String;
            }
            set {
                Attributes["Host"].Value = value;
            }
        }

        public Boolean IsSFTP {
            get {
                return (Boolean)(Attributes["IsSFTP"].Value);
            }
            set {
                Attributes["IsSFTP"].Value = value;
            }
        }

        /// <summary>
        /// Password is read and written like the other strings. The getter returns the stored
        /// string, or null when the value is absent or not a string.
        /// </summary>
        public String Password {
            get {
                return Attributes["Password"].Value as String;
            }
            set {
                Attributes["Password"].Value = value;
            }
        }

        public String UserName {
            get {
                return Attributes["UserName"].Value as String;
            }
            set {
                Attributes["UserName"].Value = value;
            }
        }

        public Boolean UserPassive {
            get {
                return (Boolean)(Attributes["UserPassive"].Value);
            }
            set {
                Attributes["UserPassive"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)

        #region "Access to Associated DocumentEntity objects (Properties)"
        /// <summary>
        /// These are the only two associations declared on the class. Both end in true, and each
        /// has a typed property below.
        /// </summary>
        public static class Association
        {
            public const string RuleGroupAction = "RuleGroupAction";
            public const string AeeBusRole = "AeeBusRole";
        }

        /// <summary>
        /// The getter applies a reference cast to AsObject, so null passes through and a mismatched
        /// type throws. The setter writes through AsList.Replace on the same entry.
        /// </summary>
        public RuleGroupAction RuleGroupAction {
            get {
                return (RuleGroupAction)(Associated[Association.RuleGroupAction].AsObject);
            }
            set {
                Associated[Association.RuleGroupAction].AsList.Replace(value);
            }
        }

        public AeeBusRole AeeBusRole {
            get {
                return (AeeBusRole)(Associated[Association.AeeBusRole].AsObject);
            }
            set {
                Associated[Association.AeeBusRole].AsList.Replace(value);
            }
        }

        #endregion // Access to Associated DocumentEntity objects (Properties)
    }
}
