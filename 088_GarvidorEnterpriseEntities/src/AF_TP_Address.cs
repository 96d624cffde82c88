/*
 * Joins an AFAddress to a template on the LEGACY_NET connection and has no attributes of its own.
 * The AFTemplate side is declared with false as its last argument and has no accessor or key here,
 * so only the AFAddress parent is exposed.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFTPAD", ConnectionName = "LEGACY_NET")]
    [Association("AF_TP_Address", "AFTemplate", 1, AggregationType.Child, false)]
    [Association("AFAddress", "AFAddress", 1, AggregationType.Parent, true)]
    public class AF_TP_Address : DocumentEntity
    {
        private AF_TP_AddressIsNull m_IsNull;

        public AF_TP_AddressIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
        }

        public AF_TP_Address()
            : base()
        {
            InitialiseAttributes();
            // Built after InitialiseAttributes, so the helper is given the attribute collection
            // once registration (empty here) has run.
            m_IsNull = new AF_TP_AddressIsNull(base.Attributes);
        }

        #region Association Accessors
        public AFAddress AFAddress
        {
            get { return (AFAddress)Associated[Association.AFAddress].AsObject; }
            set { Associated[Association.AFAddress].AsList.Replace(value); }
        }

        #endregion
        public static class Association
        {
            public const string AFAddress = "AFAddress";
        }
    }
}
