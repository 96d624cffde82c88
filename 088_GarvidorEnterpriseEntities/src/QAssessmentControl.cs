/*
 * Tracks assessment quota control for one company: an active flag, the company's Guid key and
 * type, an inactive-month count, maximum and used quantities, last created and updated dates, and
 * an updated flag. Every value sits in Attributes under a constant key registered by the
 * constructor. The constructor then builds the IsNull wrapper over the same collection. The class
 * itself does no counting or comparison of the quantities.
 */
namespace Garvidor.Enterprise.Entities
{
    using System;
    using System.Runtime.CompilerServices;
    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;

    [Serializable]
        [PersistenceInfo("OBID", "QASMCT", "ADMIN_NET")]
        public class QAssessmentControl : DocumentEntity 
    {
        private QAssessmentControlIsNull m_IsNull;

        public QAssessmentControlIsNull IsNull { get { return m_IsNull; } }

        /// <summary>
        /// All nine entries are value types, so each registers with size 0 and none has a string
        /// width.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Active, 0, typeof(Boolean));
            AddAttributeInfo(Attribute.Company_FK, 0, typeof(Guid));
            AddAttributeInfo(Attribute.CompanyType, 0, typeof(CompanyTypeEnum));
            AddAttributeInfo(Attribute.InactiveMonths, 0, typeof(Int32));
            AddAttributeInfo(Attribute.LastCreatedDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.LastUpdatedDate, 0, typeof(DateTime));
            AddAttributeInfo(Attribute.MaxQuantity, 0, typeof(Int32));
            AddAttributeInfo(Attribute.QuantityUsed, 0, typeof(Int32));
            AddAttributeInfo(Attribute.Updated, 0, typeof(Boolean));
        }


        public QAssessmentControl()
        {
            InitialiseAttributes();
            m_IsNull = new QAssessmentControlIsNull(Attributes);
        }

        public static class Attribute
        {
            public const string Active = "Active";
            public const string Company_FK = "Company_FK";
            public const string CompanyType = "CompanyType";
            public const string InactiveMonths = "InactiveMonths";
            public const string LastCreatedDate = "LastCreatedDate";
            public const string LastUpdatedDate = "LastUpdatedDate";
            public const string MaxQuantity = "MaxQuantity";
            public const string QuantityUsed = "QuantityUsed";
            public const string Updated = "Updated";
        }

        /// <summary>
        /// Every property here unboxes with a direct cast, so a freshly constructed entity throws
        /// on reading any of them until a value has been stored.
        /// </summary>
        public Boolean Active { get { return (Boolean)Attributes[Attribute.Active].Value; } set { Attributes[Attribute.Active].Value = value; } }
        /// <summary>
        /// Company_FK holds the related company's key as a plain Guid, not as a linked entity. No
        /// Association is declared, so nothing in Associated reaches the company.
        /// </summary>
        public Guid Company_FK { get { return (Guid)Attributes[Attribute.Company_FK].Value; } set { Attributes[Attribute.Company_FK].Value = value; } }
        public CompanyTypeEnum CompanyType { get { return (CompanyTypeEnum)Attributes[Attribute.CompanyType].Value; } set { Attributes[Attribute.CompanyType].Value = value; } }
        public Int32 InactiveMonths { get { return (Int32)Attributes[Attribute.InactiveMonths].Value; } set { Attributes[Attribute.InactiveMonths].Value = value; } }
        public DateTime LastCreatedDate { get { return (DateTime)Attributes[Attribute.LastCreatedDate].Value; } set { Attributes[Attribute.LastCreatedDate].Value = value; } }
        public DateTime LastUpdatedDate { get { return (DateTime)Attributes[Attribute.LastUpdatedDate].Value; } set { Attributes[Attribute.LastUpdatedDate].Value = value; } }
        /// <summary>
        /// MaxQuantity and QuantityUsed are independent Int32 values, and nothing here keeps one
        /// within the other. The setters accept, for example, QuantityUsed 12 with MaxQuantity 10.
        /// </summary>
        public Int32 MaxQuantity { get { return (Int32)Attributes[Attribute.MaxQuantity].Value; } set { Attributes[Attribute.MaxQuantity].Value = value; } }
        public Int32 QuantityUsed { get { return (Int32)Attributes[Attribute.QuantityUsed].Value; } set { Attributes[Attribute.QuantityUsed].Value = value; } }
        public Boolean Updated { get { return (Boolean)Attributes[Attribute.Updated].Value; } set { Attributes[Attribute.Updated].Value = value; } }
    }
}
