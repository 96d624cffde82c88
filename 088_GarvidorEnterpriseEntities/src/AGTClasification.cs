/*
 * Holds a persisted classification with a name, an enabled flag and one link to its category. The
 * fields live in the keyed attribute collection. The category link is reached through the
 * associated-object collection under the key in the nested Association class. The link declared
 * toward classification fields has no property here.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "AFTCLS", "GalvoVan_NET")]
    [Serializable]
	[Association("AGTClasification", "AGTClasificationField", 1, AggregationType.Composition, false)]
	[Association("AGTCategory", "AGTCategory", 1, AggregationType.Composition, true)]
    public class AGTClasification : DocumentEntity 
	{
        #region Properties
        private AGTClasificationIsNull m_IsNull;
        public AGTClasificationIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("ClasificationName", 80, typeof(String));
            AddAttributeInfo("IsEnabled", 0, typeof(Boolean));
        }

        public static class Attribute
        {
            public const string ClasificationName = "ClasificationName";
            public const string IsEnabled = "IsEnabled";
        }
        #endregion

        public AGTClasification()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTClasificationIsNull(Attributes);
        }
        #region "Access to attribute value (Properties)"
        public String ClasificationName {
            get {
                return Attributes["ClasificationName"].Value as String;
            }
            set {
                Attributes["ClasificationName"].Value = value;
            }
        }

        public Boolean IsEnabled {
            get {
                return (Boolean)(Attributes["IsEnabled"].Value);
            }
            set {
                Attributes["IsEnabled"].Value = value;
            }
        }

        #endregion // Access to attribute value (Properties)

        #region "Access to Associated DocumentEntity objects (Properties)"
		public static class Association
		{
			public const string AGTCategory = "AGTCategory";
		}

		/// <summary>
		/// The getter applies a reference cast to AsObject, so a null passes through as null and an
		/// object of another type throws. The setter writes through the list view of the same
		/// entry, not the object view.
		/// </summary>
		public AGTCategory AGTCategory {
			get {
				return (AGTCategory)(Associated[Association.AGTCategory].AsObject);
			}
			set {
				Associated[Association.AGTCategory].AsList.Replace(value);
			}
		}

        #endregion // Access to Associated DocumentEntity objects (Properties)
    }
}
