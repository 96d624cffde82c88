/*
 * Ties a work provider to a rate set. Each template names one AFWorkProvider and one AFRate as
 * parents and owns a list of AF_TP_Address links to addresses. It also stores recipient codes, an
 * approval type and a VAT status on the LEGACY_NET connection. The constructor registers seven
 * attributes and then builds the AFTemplateIsNull helper. The single-parent links are set through
 * Replace on the list view, while the address links are reached only as a list.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AFTMPL", ConnectionName = "LEGACY_NET")]
    [Association("AF_TP_Address", "AF_TP_Address", 0, AggregationType.Child, true)]
    [Association("AFWorkProvider", "AFWorkProvider", 1, AggregationType.Parent, true)]
    [Association("AFRate", "AFRate", 1, AggregationType.Parent, true)]
    public class AFTemplate : DocumentEntity
    {
        private AFTemplateIsNull m_IsNull;

        public AFTemplateIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Company_OBID, 0, typeof(Guid));
            AddAttributeInfo(Attribute.Name, 35, typeof(string));
            AddAttributeInfo(Attribute.Notes, 250, typeof(string));
            // RecipientCode1 and RecipientCode2 share size 8 and are independent slots.
            AddAttributeInfo(Attribute.RecipientCode1, 8, typeof(string));
            AddAttributeInfo(Attribute.RecipientCode2, 8, typeof(string));
            // The same enum as AF_WP_Address_Approved.RepairerApprovalType, but stored on the
            // template and not read from any approval record.
            AddAttributeInfo(Attribute.RepairerApprovalType, 0, typeof(RepairerApprovalTypeEnum));
            AddAttributeInfo(Attribute.VATStatus, 0, typeof(VATStatusEnum));
        }

        public AFTemplate()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new AFTemplateIsNull(base.Attributes);
        }

        #region Attribute Accessors
        public Guid Company_OBID
        {
            get { return (Guid)Attributes[Attribute.Company_OBID].Value; }
            set { Attributes[Attribute.Company_OBID].Value = value; }
        }
        public string Name
        {
            get { return Attributes[Attribute.Name].Value as string; }
            set { Attributes[Attribute.Name].Value = value; }
        }
        public string Notes
        {
            get { return Attributes[Attribute.Notes].Value as string; }
            set { Attributes[Attribute.Notes].Value = value; }
        }
        public string RecipientCode1
        {
            get { return Attributes[Attribute.RecipientCode1].Value as string; }
            set { Attributes[Attribute.RecipientCode1].Value = value; }
        }
        public string RecipientCode2
        {
            get { return Attributes[Attribute.RecipientCode2].Value as string; }
            set { Attributes[Attribute.RecipientCode2].Value = value; }
        }
        public RepairerApprovalTypeEnum RepairerApprovalType
        {
            get { return (RepairerApprovalTypeEnum)Attributes[Attribute.RepairerApprovalType].Value; }
            set { Attributes[Attribute.RepairerApprovalType].Value = value; }
        }
        public VATStatusEnum VATStatus
        {
            // Unboxing to VATStatusEnum throws NullReferenceException on a null slot and
            // InvalidCastException on a value of an unrelated type.
            get { return (VATStatusEnum)Attributes[Attribute.VATStatus].Value; }
            set { Attributes[Attribute.VATStatus].Value = value; }
        }
        #endregion

        #region Association Accessors
        public EntityList<AF_TP_Address> AF_TP_Address
        {
            // Get-only, so the list is never replaced. Each AF_TP_Address in it leads to one
            // AFAddress through that entity's own accessor.
            get { return (EntityList<AF_TP_Address>)Associated[Association.AF_TP_Address].AsList; }
        }

        public AFWorkProvider AFWorkProvider
        {
            get { return (AFWorkProvider)Associated[Association.AFWorkProvider].AsObject; }
            // Setting writes through Replace on the association's list view, while reading takes
            // AsObject. A value set here is therefore read back through the other view of the same
            // association.
            set { Associated[Association.AFWorkProvider].AsList.Replace(value); }
        }

        public AFRate AFRate
        {
            get { return (AFRate)Associated[Association.AFRate].AsObject; }
            // The same pattern for the rate set. The AFRate amounts and block codes are then
            // reached through the returned object.
            set { Associated[Association.AFRate].AsList.Replace(value); }
        }

        #endregion
        public static class Association
        {
            public const string AF_TP_Address = "AF_TP_Address";
            public const string AFWorkProvider = "AFWorkProvider";
            public const string AFRate = "AFRate";
        }

        public static class Attribute
        {
            public const string Company_OBID = "Company_OBID";
            public const string Name = "Name";
            public const string Notes = "Notes";
            public const string RecipientCode1 = "RecipientCode1";
            public const string RecipientCode2 = "RecipientCode2";
            public const string RepairerApprovalType = "RepairerApprovalType";
            public const string VATStatus = "VATStatus";
        }
    }
}
