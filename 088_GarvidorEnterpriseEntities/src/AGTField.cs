/*
 * Holds a persisted field record with a name of up to 80 characters, an enabled flag and a path of
 * up to 255 characters, all behind typed properties over the keyed attribute collection. It
 * declares a composition link toward the classification-field record, which pairs it with a
 * classification, but exposes no property for that link.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "ACGFLD", "GalvoVan_NET")]
    [Serializable]
	[Association("AGTField", "AGTClasificationField", 1, AggregationType.Composition, false)]
	public class AGTField : DocumentEntity 
	{
        #region Properties
        private AGTFieldIsNull m_IsNull;
        public AGTFieldIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("FieldName", 80, typeof(String));
            AddAttributeInfo("IsEnabled", 0, typeof(Boolean));
            // PathField is the longest text here, at 255. The size passed at registration is the
            // only length the record declares, and the setter does not check it.
            AddAttributeInfo("PathField", 255, typeof(String));
        }

        public static class Attribute
        {
            public const string FieldName = "FieldName";
            public const string IsEnabled = "IsEnabled";
            public const string PathField = "PathField";
        }
        #endregion

        public AGTField()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTFieldIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public String FieldName {
            get {
                return Attributes["FieldName"].Value as String;
            }
            set {
                Attributes["FieldName"].Value = value;
            }
        }

        /// <summary>
        /// Unboxing throws if IsEnabled was never set, whereas the string getters return null.
        /// </summary>
        public Boolean IsEnabled {
            get {
                return (Boolean)(Attributes["IsEnabled"].Value);
            }
            set {
                Attributes["IsEnabled"].Value = value;
            }
        }

        public String PathField {
            get {
                return Attributes["PathField"].Value as String;
            }
            set {
                Attributes["PathField"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}
