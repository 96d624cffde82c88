/*
 * Holds one signed-in user's identity, assessment-number state, account status flags, preferences,
 * permissions and related role, work-provider and rate entities. The entity properties are marked
 * XmlIgnore and each has a byte[] twin that carries it instead. That twin writes the entity to XML
 * with XmlPersistence and compresses the text, and its setter reverses the steps. The three status
 * flags share one byte array, which Statuses exposes as an encrypted string. The CompanyId and
 * LoginName setters keep UserCounts.Key equal to Key. Changes raised by the attached
 * UserPreferences are passed on as this class's UserPreferencesChanged event, with the user
 * attached.
 */
using System;
using System.Xml.Serialization;

using System.Text;

using Garvidor.Common;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

using oleDb = System.Data.OleDb;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
	/// <summary>
	/// Summary description for UserEntity.
	/// </summary>
	public class User
	{
		/// <summary>
		/// Handlers receive the User whose preferences changed, so one handler can serve several
		/// users.
		/// </summary>
		public delegate void UserPreferencesChangedHandler(User user);

        #region Different events being handled

        /// <summary>
        /// Raised from m_userPreferences_UserPreferencesChanged each time the attached
        /// UserPreferences raises its own parameterless event.
        /// </summary>
        public event UserPreferencesChangedHandler UserPreferencesChanged = null;

        #endregion

        #region Declaration

        /// <summary>
        /// The Statuses setter resizes m_statuses to this length. Slots 0, 1 and 2 back
        /// AccountLocked, AccountSuspended and OnlineOnly.
        /// </summary>
        private const int STATUS_COUNT = 3;
		private string m_companyId = "";
		private string m_loginName = "";
		private string m_password = "";
		private string m_assessmentNumberMask = "";
		private string m_assessmentPrefix = "";
		private int m_assessmentNumber = 0;
		private bool m_assessmentNumberUsed = false;
		private int m_lastWorkProviderCode = 0;
		private Garvidor.Enterprise.Entities.CurrencyDefinition m_defaultCurrency; 
		private int	m_UserCode;
		private string m_originator = "";
		private string m_customerNumber = "";
		/// <summary>
		/// All three slots start as Enabled, so a new user is not locked, not suspended and not
		/// online-only.
		/// </summary>
		private byte[] m_statuses = {(byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled
			, (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled
			, (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled};	// 3 byte array to determine the current status of the user
		/// <summary>
		/// Subscribed in the constructor. If a different object is assigned through the
		/// UserPreferences setter, the subscription moves to it.
		/// </summary>
		private UserPreferences m_userPreferences = new UserPreferences();
		private Garvidor.Enterprise.Entities.WorkProviderOptions m_workProviderOptions = null;
		private UserCounts m_userCounts = new UserCounts();
		private Garvidor.Common.BaseEntities.EntityList m_userPermissions;
		/// <summary>
		/// Default is 120. The MaxCalculationOffline setter ignores -1, so a -1 passed in keeps the
		/// current value.
		/// </summary>
		private int m_maxCalculationOfflIne = 120;
		/// <summary>
		/// Default is 7. The -1 rule is the same as for MaxCalculationOffline.
		/// </summary>
		private int m_maxDaysOffline = 7;
		/// <summary>
		/// Starts as the history filter id, 0x102C.
		/// </summary>
		private int m_postSendAssessmentFilter = UserDirectory.HISTORY_FILTER;
		/// <summary>
		/// Four slots, each null until assigned.
		/// </summary>
		private string[] m_headerLine = new string[4];
		private bool m_useSoftwareUpdates = true;
		private bool m_useZendarexVINSearchForCo = false;
		private bool m_useZendarexVINSearchGlobal = false;
        private AeeBusRole m_details = null;
		private string m_manufPermissionsCar = "";
		private string m_manufPermissionsBike = "";
		private string m_manufPermissionsCommercial = "";
		private string m_regionCode = "";
        /// <summary>
        /// Starts as a non-null list, so SerializationRateRelationship produces data for a new user
        /// instead of null.
        /// </summary>
        private EntityList<RateRelationship> m_rateRelationship = new EntityList<RateRelationship>(0, null);
        #endregion

        #region Properties

        public int UserCode
		{
			get
			{
				return m_UserCode;
			}
			set
			{
				m_UserCode = value;
			}
		}

		public string CompanyId
		{
			get
			{
				return m_companyId;
			}
			set
			{
				m_companyId = value;
				// Each part is rebuilt with the other, so UserCounts.Key always equals Key after
				// either setter runs. For example, CompanyId "AB" with LoginName "jo" gives
				// "ABjo". A UserCounts assigned through its own setter keeps its Key until one of
				// these two setters runs again.
				m_userCounts.Key = value + LoginName;
			}
		}
		public string LoginName
		{
			get
			{
				return m_loginName;
			}
			set
			{
				m_loginName = value;
				m_userCounts.Key = CompanyId + value;
			}
		}
		/// <summary>
		/// Joins the two values with no separator, for example "AB" + "jo" = "ABjo".
		/// </summary>
		public string Key
		{
			get
			{
				return CompanyId + LoginName;
			}
		}
		public string Password
		{
			get
			{
				return m_password;
			}
			set
			{
				m_password = value;
			}
		}
		public string DisplayName
		{
			get
			{
				// With no role details loaded the login name is shown; otherwise the result is
				// "First Last" from Details.
				if(Details == null) return LoginName;
				return String.Format("{0} {1}", Details.Firstname, Details.Lastname);
			}
		}
		public string AssessmentNumberMask
		{
			get
			{
				return m_assessmentNumberMask;
			}
			set
			{
				m_assessmentNumberMask = value;
			}
		}

		public string AssessmentPrefix
		{
			get
			{
				return m_assessmentPrefix;
			}
			set
			{
				m_assessmentPrefix = value;
			}
		}

		public int AssessmentNumber
		{
			get
			{
				return m_assessmentNumber;
			}
			set
			{
				m_assessmentNumber = value;
			}
		}
		/// <summary>
		/// An empty mask gives "". If AssessmentNumberUsed is set, reading this property first
		/// increments AssessmentNumber and clears the flag, so the number advances once per use,
		/// not once per read. For example, mask "00000", prefix "AS" and number 42 give "AS00042".
		/// If the number was marked used, the result is "AS00043".
		/// </summary>
		public string LastAssessmentNumber
		{
			get
			{
				string number = "";
				if(m_assessmentNumberMask.Length > 0)
				{
					if(m_assessmentNumberUsed)
					{
						AssessmentNumber++;
						m_assessmentNumberUsed = false;
					}

					if(m_assessmentNumberMask != string.Empty)
					{
						// Only the mask length matters: a 5-character mask builds "{0}{1:D5}". D
						// pads with leading zeros but never cuts off a longer number.
						string formatString = "{0}{1:D" + String.Format("{0}", m_assessmentNumberMask.Length) + "}";
						number = string.Format(formatString, AssessmentPrefix, AssessmentNumber);
					}
					else number = string.Format("{0}{1}", AssessmentPrefix, AssessmentNumber);
				}

				return number;
			}
		}
		/// <summary>
		/// Setting this to true makes the next LastAssessmentNumber read move on to the next
		/// number.
		/// </summary>
		public bool AssessmentNumberUsed
		{
			get
			{
				return m_assessmentNumberUsed;
			}
			set
			{
				m_assessmentNumberUsed = value;
			}
		}
		public int LastWorkProviderCode//last wpc a user logged onto as, after a login
		{
			get
			{
				return m_lastWorkProviderCode;
			}
			set
			{
				m_lastWorkProviderCode = value;
			}
		}
        //EntityList <UserPermission>
        [XmlIgnore()]
		public EntityList UserPermissions
		{
			get
			{
				return m_userPermissions;
			}
			set
			{
				m_userPermissions = value;
			}
		}

		public string Originator
		{
			get
			{
				return m_originator;
			}
			set
			{
				// Stored in upper case, so "ab1" reads back as "AB1". A null value throws when
				// ToUpper is called.
				m_originator = value.ToUpper();
			}
		}

		public string CustomerNumber
		{
			get
			{
				return m_customerNumber;
			}
			set
			{
				m_customerNumber = value;
			}
		}

		/// <summary>
		/// Left out of XML serialisation; DefaultCurrencyXml carries it as a string.
		/// </summary>
		[XmlIgnore()]
		public Garvidor.Enterprise.Entities.CurrencyDefinition DefaultCurrency
		{
			get
			{
				return m_defaultCurrency;
			}
			set
			{
				m_defaultCurrency = value;
			}
		}

		/// <summary>
		/// The getter serialises the currency to an XML string. The setter deserialises it, and a
		/// null value clears the currency.
		/// </summary>
		public string DefaultCurrencyXml
		{
			get
			{
				return XmlPersistence.SerialiseObjectToString(m_defaultCurrency as DocumentEntity);
			}
			set
			{
				if(value == null)
				{
					m_defaultCurrency = null;
				}
				else
				{
					m_defaultCurrency = (Garvidor.Enterprise.Entities.CurrencyDefinition)(object)XmlPersistence.DeserialiseObjectFromString(value, typeof(Garvidor.Enterprise.Entities.CurrencyDefinition));
				}
			}
		}

		[XmlIgnore()]
		public bool AccountLocked
		{
			get
			{
				// Any byte other than Enabled counts as locked. The setter only ever writes
				// Disabled or Enabled.
				return (m_statuses[0] != (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled);
			}
			set
			{
				m_statuses[0] = value ? (byte)Garvidor.Enterprise.Entities.SecurityStatus.Disabled : (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled;
			}
		}

		[XmlIgnore()]
		public bool AccountSuspended
		{
			get
			{
				if(m_statuses.Length < 2) return false;
				return (m_statuses[1] != (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled);
			}
			set
			{
				m_statuses[1] = value ? (byte)Garvidor.Enterprise.Entities.SecurityStatus.Disabled : (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled;
			}
		}

		[XmlIgnore()]
		public bool OnlineOnly
		{
			get
			{
				if(m_statuses.Length < 3) return false;
				// Unlike the other two flags, this is true only when the byte equals Disabled
				// exactly.
				return m_statuses[2] == (byte)Garvidor.Enterprise.Entities.SecurityStatus.Disabled;
			}
			set
			{
				m_statuses[2] = value ? (byte)Garvidor.Enterprise.Entities.SecurityStatus.Disabled : (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled;
			}
		}

		/// <summary>
		/// Persisted form of the three status bytes. They are read as ASCII text and encrypted with
		/// Encryption.EncryptString.
		/// </summary>
		public string Statuses
		{
			get
			{
				string unEncryptedString = System.Text.Encoding.ASCII.GetString(m_statuses);
				return Encryption.EncryptString(unEncryptedString, "STATUS_ENCRYPTION_KEY");
			}
			set
			{
				// After decryption, the array is padded or trimmed to STATUS_COUNT. A 2-byte
				// result fills slots 0 and 1 and sets slot 2 to Enabled. Bytes past the third are
				// dropped.
				m_statuses = System.Text.Encoding.ASCII.GetBytes(Encryption.DecryptString(value, "STATUS_ENCRYPTION_KEY"));
				byte[] tempStatus = m_statuses;
				m_statuses = new byte[STATUS_COUNT];
				for(int i = 0; i < STATUS_COUNT; i++)
				{
					if(i < tempStatus.Length) m_statuses[i] = tempStatus[i];
					else m_statuses[i] = (byte)Garvidor.Enterprise.Entities.SecurityStatus.Enabled;
				}
			}
		}

        /// <summary>
        /// Left out of XML serialisation; SerializationDetails carries it.
        /// </summary>
        [XmlIgnore()]
        public AeeBusRole Details
        {
            get
            {
                return m_details;
            }
            set
            {
                m_details = value;
            }
        }


        [XmlIgnore()]
		public Garvidor.Enterprise.Entities.WorkProviderOptions WPOptions
		{
			get
			{
				return m_workProviderOptions;
			}
			set
			{
				m_workProviderOptions = value;
			}
		}

		public UserCounts UserCounts
		{
			get
			{
				return m_userCounts;
			}
			set
			{
				m_userCounts = value;
			}
		}

		/// <summary>
		/// A value of -1 is ignored, so the stored limit stays as it was.
		/// </summary>
		public int MaxCalculationOffline
		{
			get
			{
				return m_maxCalculationOfflIne;
			}
			set
			{
				if(value != -1) m_maxCalculationOfflIne = value;
			}
		}

		public int MaxDaysOffline
		{
			get
			{
				return m_maxDaysOffline;
			}
			set
			{
				if(value != -1) m_maxDaysOffline = value;
			}
		}

		[XmlIgnore()]
		public bool UseSoftwareUpdates
		{
			get
			{
				return m_useSoftwareUpdates;
			}
			set
			{
				m_useSoftwareUpdates = value;
			}
		}
        #region SerializationDetails
        //AeeBusRole
		public byte[] SerializationDetails
		{
			// Wraps Details in a one-item EntityList, saves it as XML into memory, reads the text
			// back and compresses it. A null Details gives null.
			get
			{
				if(Details != null)
				{
					EntityList el = new EntityList(0, typeof(AeeBusRole), null);
					el.Add(Details);
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					XmlPersistence xmlPersisteence = new XmlPersistence(ms);
					xmlPersisteence.SaveList(el);
					// Rewinds the stream so the reader starts at the beginning of the XML just
					// written, not at its end.
					ms.Seek(0, System.IO.SeekOrigin.Begin);
					System.IO.StreamReader sr = new System.IO.StreamReader(ms);
					return Compression.SerialiseAndCompressObject(sr.ReadToEnd());
				}

				return null;
			}
			// Reverses the getter. It decompresses the bytes to a string, writes the string into a
			// stream and loads an AeeBusRole list from it.
			set
			{
				string serialisedObject = Compression.UncompressAndDeserialise(value) as string;
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				sw.Write(serialisedObject);
				// Flushes the writer's buffer into the stream before rewinding, so the loader sees
				// the whole XML text.
				sw.Flush();
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				
				XmlPersistence xmlPersistence = new XmlPersistence(ms);
				EntityList el = xmlPersistence.LoadList(typeof(AeeBusRole).Assembly, typeof(AeeBusRole).Namespace);
                // Only the first element of the loaded list becomes Details.
                Details = el[0] as AeeBusRole;
			}
		}

		public UserPreferences UserPreferences
		{
			get
			{
				return m_userPreferences;
			}
			set
			{
				// Unsubscribes from the old object before subscribing to the new one, so a
				// replaced preferences object no longer raises this user's event. Null is accepted
				// and leaves no subscription.
				if(m_userPreferences != null) m_userPreferences.UserPreferencesChanged -= new UserPreferences.UserPreferencesChangedHandler(m_userPreferences_UserPreferencesChanged);
				m_userPreferences = value;
				if(m_userPreferences != null) m_userPreferences.UserPreferencesChanged += new UserPreferences.UserPreferencesChangedHandler(m_userPreferences_UserPreferencesChanged);
			}
		}

		/// <summary>
		/// Saves the whole permission list as it is, with no one-item wrapper, and compresses the
		/// XML text as the Details twin does.
		/// </summary>
		public byte[] SerializationUserPermissions
		{
			get
			{
				if(UserPermissions != null)
				{
					EntityList el = UserPermissions;
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					XmlPersistence xmlPersisteence = new XmlPersistence(ms);
					xmlPersisteence.SaveList(el);
					ms.Seek(0, System.IO.SeekOrigin.Begin);
					System.IO.StreamReader sr = new System.IO.StreamReader(ms);
					return Compression.SerialiseAndCompressObject(sr.ReadToEnd());
				}

				return null;
			}
			set
			{
				string serialisedObject = Compression.UncompressAndDeserialise(value) as string;
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				sw.Write(serialisedObject);
				sw.Flush();
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				
				XmlPersistence xmlPersistence = new XmlPersistence(ms);
				EntityList el = xmlPersistence.LoadList(typeof(Garvidor.Enterprise.Entities.UserPermission).Assembly, typeof(Garvidor.Enterprise.Entities.UserPermission).Namespace);
				UserPermissions = el;
			}
		}

		/// <summary>
		/// Uses the same one-item list round trip as SerializationDetails, but for the
		/// work-provider options.
		/// </summary>
		public byte[] SerializationWPOptions
		{
			get
			{
				if(WPOptions != null)
				{
					EntityList el = new EntityList(0, typeof(Garvidor.Enterprise.Entities.WorkProviderOptions), null);
					el.Add(WPOptions);
					System.IO.MemoryStream ms = new System.IO.MemoryStream();
					XmlPersistence xmlPersisteence = new XmlPersistence(ms);
					xmlPersisteence.SaveList(el);
					ms.Seek(0, System.IO.SeekOrigin.Begin);
					System.IO.StreamReader sr = new System.IO.StreamReader(ms);
					return Compression.SerialiseAndCompressObject(sr.ReadToEnd());
				}

				return null;
			}
			set
			{
				string serialisedObject = Compression.UncompressAndDeserialise(value) as string;
				System.IO.MemoryStream ms = new System.IO.MemoryStream();
				System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
				sw.Write(serialisedObject);
				sw.Flush();
				ms.Seek(0, System.IO.SeekOrigin.Begin);
				
				XmlPersistence xmlPersistence = new XmlPersistence(ms);
				EntityList el = xmlPersistence.LoadList(typeof(Garvidor.Enterprise.Entities.WorkProviderOptions).Assembly, typeof(Garvidor.Enterprise.Entities.WorkProviderOptions).Namespace);
				WPOptions = el[0] as Garvidor.Enterprise.Entities.WorkProviderOptions;
			}
        }
        #endregion
        #endregion

        #region Constructors

        public User()
        {
            // Hooks the initial preferences object. Later replacements are re-hooked by the
            // UserPreferences setter.
            m_userPreferences.UserPreferencesChanged += new UserPreferences.UserPreferencesChangedHandler(m_userPreferences_UserPreferencesChanged);
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Converts the parameterless preferences event into UserPreferencesChanged, passing this
        /// user.
        /// </summary>
        private void m_userPreferences_UserPreferencesChanged()
        {
            if (UserPreferencesChanged != null)
                UserPreferencesChanged(this);
        }

        /// <summary>
        /// Checks the user's own UserPermissions first, then, only when checkUserPermissions is
        /// true, the permissions of the role in Details. Returns true on the first match. For
        /// example, if a permission is granted only through the role and checkUserPermissions is
        /// false, the result is false.
        /// </summary>
        public bool HasPermission(PermissionTypeEnum requiredPermission, bool checkUserPermissions)
        {
            if (UserPermissions != null)
            {
                foreach (UserPermission userPermission in UserPermissions)
                    if (userPermission.PermissionType == requiredPermission)
                        return true;

            }
            //Check the user's assigned role permission (i.e. user permissions)
            if (checkUserPermissions)
            {
                if (Details != null)
                {
                    foreach (AeeBusRolePermission rolePermission in Details.AeeBusRolePermission)
                    {
                        if (rolePermission.PermissionType == requiredPermission)
                            return true;

                    }
                }
            }

            return false;
        }

		#endregion
	
		#region "Serialization" 

		public int PostSendAssessmentFilter
		{
			get
			{
				return m_postSendAssessmentFilter;
			}
			set
			{
				m_postSendAssessmentFilter = value;
			}
		}

		public string[] HeaderLines
		{
			get
			{
				return m_headerLine;
			}
			set
			{
				m_headerLine = value;
			}
		}

		public string ManufPermissionsCar
		{	
			get
			{
				return m_manufPermissionsCar;
			}
			set
			{
				m_manufPermissionsCar = value;
			}
		}

		public string ManufPermissionsBike
		{	
			get
			{
				return m_manufPermissionsBike;			
			}
			set
			{
				m_manufPermissionsBike = value;
			}
		}

		public string ManufPermissionsCommercial
		{
			get
			{
				return m_manufPermissionsCommercial;
			}
			set
			{
				m_manufPermissionsCommercial = value;
			}
		}

		public string RegionCode
		{
			get
			{
				return m_regionCode;
			}
			set
			{
				m_regionCode = value;
			}
		}

        /// <summary>
        /// Left out of XML serialisation; SerializationRateRelationship carries it.
        /// </summary>
        [XmlIgnore()]
        public EntityList <RateRelationship> RateRelationship
        {
            get
            {
                return m_rateRelationship;
            }
            set
            {
                m_rateRelationship = value;
            }
        }

        /// <summary>
        /// Same XML-and-compress round trip as SerializationUserPermissions, using the generic rate
        /// list.
        /// </summary>
        public byte[] SerializationRateRelationship
        {
            get
            {
                if (RateRelationship != null)
                {
                    EntityList<RateRelationship> el = RateRelationship;
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    XmlPersistence xmlPersisteence = new XmlPersistence(ms);
                    xmlPersisteence.SaveList(el);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    System.IO.StreamReader sr = new System.IO.StreamReader(ms);
                    return Compression.SerialiseAndCompressObject(sr.ReadToEnd());
                }

                return null;
            }
            set
            {
                string serialisedObject = Compression.UncompressAndDeserialise(value) as string;
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                System.IO.StreamWriter sw = new System.IO.StreamWriter(ms);
                sw.Write(serialisedObject);
                sw.Flush();
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                XmlPersistence xmlPersistence = new XmlPersistence(ms);
                // The loaded list is cast to the generic EntityList<RateRelationship> before it
                // replaces RateRelationship.
                EntityList<RateRelationship> send = (EntityList<RateRelationship>)xmlPersistence.LoadList(typeof(RateRelationship).Assembly, typeof(RateRelationship).Namespace);
                RateRelationship = send;
            }
        }

        public bool UseZendarexVINSearchForCo
        {
            get
            {
                return m_useZendarexVINSearchForCo;
            }
            set
            {
                m_useZendarexVINSearchForCo = value;
            }
        }

        public bool UseZendarexVINSearchGlobal
        {
            get
            {
                return m_useZendarexVINSearchGlobal;
            }
            set
            {
                m_useZendarexVINSearchGlobal = value;
            }
        }
		#endregion
	}
}
