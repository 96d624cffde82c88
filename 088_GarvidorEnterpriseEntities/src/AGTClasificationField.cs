/*
 * Pairs one field record with one classification record and carries no fields of its own. Both
 * links are read and written through the associated-object collection under the keys in the nested
 * Association class. Its attribute registration adds nothing, so the null-flag helper receives
 * only what the base collection already holds.
 */
using System;

using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "ACGCFL", "GalvoVan_NET")]
    [Serializable]
	[Association("AGTField", "AGTField", 1, AggregationType.Composition, true)]
	[Association("AGTClasification", "AGTClasification", 1, AggregationType.Composition, true)]
	public class AGTClasificationField : DocumentEntity 
	{
        #region Properties
        private AGTClasificationFieldIsNull m_IsNull;
        public AGTClasificationFieldIsNull IsNull { get { return m_IsNull; } }

        private void InitialiseAttributes()
        {
        }
        #endregion

        public AGTClasificationField()
        {
            InitialiseAttributes();
            
            m_IsNull = new AGTClasificationFieldIsNull(Attributes);
        }

        #region "Access to Associated DocumentEntity objects (Properties)"
		public static class Association
		{
			public const string AGTField = "AGTField";
			public const string AGTClasification = "AGTClasification";
		}

		/// <summary>
		/// Both link properties read through AsObject with a reference cast and write through
		/// AsList.Replace, keyed by the Association constants. The class-level association
		/// attributes use the same two names.
		/// </summary>
		public AGTField AGTField {
			get {
				return (AGTField)(Associated[Association.AGTField].AsObject);
			}
			set {
				Associated[Association.AGTField].AsList.Replace(value);
			}
		}

		public AGTClasification AGTClasification {
			get {
				return (AGTClasification)(Associated[Association.AGTClasification].AsObject);
			}
			set {
				Associated[Association.AGTClasification].AsList.Replace(value);
			}
		}

        #endregion // Access to Associated DocumentEntity objects (Properties)
    }
}
