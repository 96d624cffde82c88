/*
 * Holds a persisted category with a name of up to 80 characters and an enabled flag, both read
 * through typed properties over the keyed attribute collection. It declares a composition link
 * toward the classification record but exposes no property for it.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "ACGCTG", "GalvoVan_NET")]
    [Serializable]
	[Association("AGTCategory", "AGTClasification", 1, AggregationType.Composition, false)]
	public class AGTCategory : DocumentEntity 
	{
        #region Properties
        private AGTCategoryIsNull m_IsNull;
        public AGTCategoryIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            // These key strings must match the Attribute constants and the literal keys in the
            // properties.
            AddAttributeInfo("CategoryName", 80, typeof(String));
            AddAttributeInfo("IsEnabled", 0, typeof(Boolean));
        }

        public static class Attribute
        {
            public const string CategoryName = "CategoryName";
            public const string IsEnabled = "IsEnabled";
        }
        #endregion

        public AGTCategory()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTCategoryIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public String CategoryName {
            get {
                return Attributes["CategoryName"].Value as String;
            }
            set {
                Attributes["CategoryName"].Value = value;
            }
        }

        /// <summary>
        /// The Boolean unboxing throws, rather than returning false, when no value has been stored.
        /// </summary>
        public Boolean IsEnabled {
            get {
                return (Boolean)(Attributes["IsEnabled"].Value);
            }
            set {
                Attributes["IsEnabled"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)
    }
}
