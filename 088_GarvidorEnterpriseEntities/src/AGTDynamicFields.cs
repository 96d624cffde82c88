/*
 * Holds persisted claim-level data for an assessment and a company, stored as raw Guid keys,
 * together with a claim reference number, a WAN and a free-form detail text. All five values sit
 * in the keyed attribute collection behind typed properties. The record declares no associations,
 * so both references exist only as Guid values and not as linked objects.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AGTDYF", "GalvoVan_NET")]
    [Serializable]
	public class AGTDynamicFields : DocumentEntity 
	{
        #region Properties
        private AGTDynamicFieldsIsNull m_IsNull;
        public AGTDynamicFieldsIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Assessment_FK", 0, typeof(Guid));
            AddAttributeInfo("ClaimReferenceNumber", 50, typeof(String));
            // FieldDetail is registered with size 0, like the fixed-size types.
            // ClaimReferenceNumber is capped at 50 and WAN at 20.
            AddAttributeInfo("FieldDetail", 0, typeof(String));
            AddAttributeInfo("Secure_Company_FK", 0, typeof(Guid));
            AddAttributeInfo("WAN", 20, typeof(String));
        }

        public static class Attribute
        {
            public const string Assessment_FK = "Assessment_FK";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string FieldDetail = "FieldDetail";
            public const string Secure_Company_FK = "Secure_Company_FK";
            public const string WAN = "WAN";
        }
        #endregion

        public AGTDynamicFields()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTDynamicFieldsIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        /// <summary>
        /// Both Guid getters unbox, so reading Assessment_FK or Secure_Company_FK before a value is
        /// stored throws.
        /// </summary>
        public Guid Assessment_FK {
            get {
                return (Guid)(Attributes["Assessment_FK"].Value);
            }
            set {
                Attributes["Assessment_FK"].Value = value;
            }
        }

        public String ClaimReferenceNumber {
            get {
                return Attributes["ClaimReferenceNumber"].Value as String;
            }
            set {
                Attributes["ClaimReferenceNumber"].Value = value;
            }
        }

        /// <summary>
        /// As with the other strings, an unset or non-string value reads back as null.
        /// </summary>
        public String FieldDetail {
            get {
                return Attributes["FieldDetail"].Value as String;
            }
            set {
                Attributes["FieldDetail"].Value = value;
            }
        }

        public Guid Secure_Company_FK {
            get {
                return (Guid)(Attributes["Secure_Company_FK"].Value);
            }
            set {
                Attributes["Secure_Company_FK"].Value = value;
            }
        }

        public String WAN {
            get {
                return Attributes["WAN"].Value as String;
            }
            set {
                Attributes["WAN"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}
