/*
 * Holds a persisted work-provider record: a company Guid, a last-used timestamp, a note of up to
 * 255 characters and an integer code, each kept in the keyed attribute collection behind a typed
 * property. It declares two composition links to other records but exposes no property for either.
 * The constructor registers the fields before it builds the null-flag helper over the same
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AFWKPD", "LEGACY_NET")]
    [Serializable]
	[Association("AFWorkProvider", "AFTemplate", 1, AggregationType.Composition, false)]
    [Association("AFWorkProvider", "AF_WP_Address_Approved", 1, AggregationType.Composition, false)]
	public class AFWorkProvider : DocumentEntity 
	{
        #region Properties
        private AFWorkProviderIsNull m_IsNull;
        public AFWorkProviderIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // The Guid, DateTime and Int32 fields are registered with size 0, so Notes is the only
            // field that carries a length.
            AddAttributeInfo("Company_OBID", 0, typeof(Guid));
            AddAttributeInfo("LastUsedDate", 0, typeof(DateTime));
            AddAttributeInfo("Notes", 255, typeof(String));
            AddAttributeInfo("WorkProviderCode", 0, typeof(Int32));
        }

        public static class Attribute
        {
            public const string Company_OBID = "Company_OBID";
            public const string LastUsedDate = "LastUsedDate";
            public const string Notes = "Notes";
            public const string WorkProviderCode = "WorkProviderCode";
        }
        #endregion

        public AFWorkProvider()
        {
            InitialiseAttributes();
            
            m_IsNull = new AFWorkProviderIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        /// <summary>
        /// The getter unboxes to Guid, so it throws when the stored value is null or of another
        /// type. LastUsedDate and WorkProviderCode unbox the same way.
        /// </summary>
        public Guid Company_OBID {
            get {
                return (Guid)(Attributes["Company_OBID"].Value);
            }
            set {
                Attributes["Company_OBID"].Value = value;
            }
        }

        public DateTime LastUsedDate {
            get {
                return (DateTime)(Attributes["LastUsedDate"].Value);
            }
            set {
                Attributes["LastUsedDate"].Value = value;
            }
        }

        public String Notes {
            get {
                return Attributes["Notes"].Value as String;
            }
            set {
                Attributes["Notes"].Value = value;
            }
        }

        public Int32 WorkProviderCode {
            get {
                return (Int32)(Attributes["WorkProviderCode"].Value);
            }
            set {
                Attributes["WorkProviderCode"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}
