/*
 * Records that a work provider has approved an address. It pairs one AFWorkProvider with one
 * AFAddress on the LEGACY_NET connection and stores the kind of approval. The constructor
 * registers the single RepairerApprovalType attribute first and then builds the null-tracking
 * helper over the collection. Both parents are read and written through the Association key
 * constants.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFWPAP", ConnectionName = "LEGACY_NET")]
    [Association("AFWorkProvider", "AFWorkProvider", 1, AggregationType.Parent, true)]
    [Association("AFAddress", "AFAddress", 1, AggregationType.Parent, true)]
    public class AF_WP_Address_Approved : DocumentEntity
    {
        private AF_WP_Address_ApprovedIsNull m_IsNull;

        public AF_WP_Address_ApprovedIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            // Registered with an enum type and a size argument of 0, like every non-string
            // attribute in these entities.
            AddAttributeInfo(Attribute.RepairerApprovalType, 0, typeof(RepairerApprovalTypeEnum));
        }

        public AF_WP_Address_Approved()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new AF_WP_Address_ApprovedIsNull(base.Attributes);
        }

        #region Attribute Accessors
        public RepairerApprovalTypeEnum RepairerApprovalType
        {
            // An unboxing cast. A null slot throws NullReferenceException, and a value boxed as an
            // unrelated type throws InvalidCastException, so the slot should be written through
            // this setter.
            get { return (RepairerApprovalTypeEnum)Attributes[Attribute.RepairerApprovalType].Value; }
            set { Attributes[Attribute.RepairerApprovalType].Value = value; }
        }
        #endregion

        #region Association Accessors
        public AFWorkProvider AFWorkProvider
        {
            get { return (AFWorkProvider)Associated[Association.AFWorkProvider].AsObject; }
            set { Associated[Association.AFWorkProvider].AsList.Replace(value); }
        }

        public AFAddress AFAddress
        {
            get { return (AFAddress)Associated[Association.AFAddress].AsObject; }
            set { Associated[Association.AFAddress].AsList.Replace(value); }
        }

        #endregion
        public static class Association
        {
            public const string AFWorkProvider = "AFWorkProvider";
            public const string AFAddress = "AFAddress";
        }

        public static class Attribute
        {
            public const string RepairerApprovalType = "RepairerApprovalType";
        }
    }
}
