/*
 * Defines a persistent report-order record holding an assessment Guid, a creation time, a message,
 * a report status and a Wan code, plus single-object links to a report header, a company set
 * sequence, an input order and a company role. The constructor registers the five attributes and
 * then builds the IsNull helper over them. Scalar properties read and write the Attributes
 * collection by name, while link properties read through Associated and write through its list
 * view. The Association and Attribute classes publish the exact names both collections are keyed
 * by.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Validation;
using Garvidor.Common.BaseContracts.Persistence;
using Garvidor.Common.BaseContracts.Validation;
using Garvidor.Common.BaseContracts.UserSessions;


using Garvidor.Common.BaseEntities.CustomAttributes;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","REPORD", "REPORTS_NET")]
    [AssociationAttribute("ReportHeader", "ReportHeader", 1, AggregationType.Composition, true)]
    [AssociationAttribute("CompanySetSeq", "CompanySetSeq", 1, AggregationType.Composition, true)]
    [AssociationAttribute("INP_ORDER", "INP_ORDER", 1, AggregationType.Composition, true)]
    [AssociationAttribute("Company", "AeeBusRole", 1, AggregationType.Composition, true)]
    public class ReportOrder : DocumentEntity
    {
        #region class ReportOrderIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private ReportOrderIsNull m_IsNull = null;

        public ReportOrderIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class ReportOrderIsNull

        public static class Association
        {
            /// <summary>
            /// Keys into Associated, each equal to the first argument of an AssociationAttribute on
            /// the class.
            /// </summary>
            public const string ReportHeader = "ReportHeader";
            public const string CompanySetSeq = "CompanySetSeq";
            public const string INP_ORDER = "INP_ORDER";
            public const string Company = "Company";
        }

        public static class Attribute
        {
            public const string Assessment_FK = "Assessment_FK";
            public const string Created = "Created";
            public const string Message = "Message";
            public const string ReportStatus = "ReportStatus";
            public const string Wan = "Wan";
        }

        private void InitialiseAttributes()
        {
            // Assessment_FK is stored as a Guid value, not declared as an association, so this
            // class reaches no Assessment object through it.
            AddAttributeInfo("Assessment_FK", 0, typeof(System.Guid));
            AddAttributeInfo("Created", 0, typeof(System.DateTime));
            AddAttributeInfo("Message", 0, typeof(System.String));
            AddAttributeInfo("ReportStatus", 0, typeof(ReportStatusEnum));
            AddAttributeInfo("Wan", 20, typeof(System.String));
        }
        
        public ReportOrder() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new ReportOrderIsNull(Attributes);
        }

        #region Attribute and association access
        public System.Guid Assessment_FK
        {
            // Unboxing throws if the stored value is null or not a Guid, so a Guid must be stored
            // before this is read.
            get { return (System.Guid)Attributes["Assessment_FK"].Value; }
            set { Attributes["Assessment_FK"].Value = value as object; }
        }
        public System.DateTime Created
        {
            // Same unboxing rule as Assessment_FK: Created must hold a DateTime before it is read.
            get { return (System.DateTime)Attributes["Created"].Value; }
            set { Attributes["Created"].Value = value as object; }
        }
        public System.String Message
        {
            get { return Attributes["Message"].Value as System.String; }
            set { Attributes["Message"].Value = value as object; }
        }
        public ReportStatusEnum ReportStatus
        {
            // Unboxes the stored object; a ReportStatusEnum member set through this property reads
            // back as the same member.
            get { return (ReportStatusEnum)Attributes["ReportStatus"].Value; }
            set { Attributes["ReportStatus"].Value = value as object; }
        }
        public System.String Wan
        {
            get { return Attributes["Wan"].Value as System.String; }
            set { Attributes["Wan"].Value = value as object; }
        }
        public Garvidor.Enterprise.Entities.ReportHeader ReportHeader
        {
            // The cast on AsObject throws if the linked object is some other type; a null result
            // passes through as null.
            get { return (Garvidor.Enterprise.Entities.ReportHeader)Associated["ReportHeader"].AsObject; }
            // Writes go through the list view of the link while reads use its single-object view;
            // the other three link properties follow the same pattern.
            set { Associated["ReportHeader"].AsList.Replace(value); }
        }
        public Garvidor.Enterprise.Entities.CompanySetSeq CompanySetSeq
        {
            get { return (Garvidor.Enterprise.Entities.CompanySetSeq)Associated["CompanySetSeq"].AsObject; }
            set { Associated["CompanySetSeq"].AsList.Replace(value); }
        }
        public Garvidor.Enterprise.Entities.INP_ORDER INP_ORDER
        {
            get { return (Garvidor.Enterprise.Entities.INP_ORDER)Associated["INP_ORDER"].AsObject; }
            set { Associated["INP_ORDER"].AsList.Replace(value); }
        }
        public Garvidor.Enterprise.Entities.AeeBusRole Company
        {
            // Named Company but typed AeeBusRole, as the Company declaration on the class names
            // AeeBusRole as its target.
            get { return (Garvidor.Enterprise.Entities.AeeBusRole)Associated["Company"].AsObject; }
            set { Associated["Company"].AsList.Replace(value); }
        }
        #endregion // Attribute and association access
    }
}
