/*
 * Defines a persistable ticket record on top of DocumentEntity, with seventeen named attributes
 * and links to detail, data and billing-error entities. InitialiseAttributes registers each
 * attribute by name with a number and a CLR type. Every typed property then reads or writes the
 * matching entry of the shared base.Attributes collection, using the same name constants. The
 * constructor has to register the attributes before it builds the IsNull helper, which receives
 * that same collection. Related entities are not stored in fields: the read-only association
 * properties fetch them from base.Associated by role name on every access and cast the result.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    /// <summary>
    /// Persistence and association metadata is declared in attributes. The TicketDataDetail,
    /// TicketData and BillingError names here are the same strings held by the nested Association
    /// class, which the accessors at the end use as keys into base.Associated, so both places must
    /// change together.
    /// </summary>
    [Serializable] //Enabling our class for Serialization    
    [PersistenceInfo("OBID", "TEKCIT", "DSL_TICKETING")]
    [Association("TicketDataDetail", "TicketDataDetail", 1, AggregationType.None, true)]
    [Association("TicketData", "TicketData", 1, AggregationType.None, true)]
    [Association("Ticket","BillableTicket",1, AggregationType.Composition, false)]
    [Association("BillingError", "BillingError",0, AggregationType.None, true)]
    public class Ticket : DocumentEntity
    {
        //Implementing the IsNull interface
        private TicketIsNull m_IsNull;
        
        /// <summary>
        /// Null-state helper for this entity. It is assigned once in the constructor and never
        /// reassigned anywhere in the class, so every read returns the same instance.
        /// </summary>
        public TicketIsNull IsNull
        {
            get { return m_IsNull; }
        }
        //End of Implementation of the IsNull interface	
        public static class Association
        {
            /// <summary>
            /// Keys into base.Associated. They repeat the role names given in the class attributes
            /// above.
            /// </summary>
            public const string TicketDataDetail = "TicketDataDetail";
            public const string TicketData = "TicketData";
            public const string BillingError = "BillingError";
        }
        /// <summary>
        /// Using these constants both when registering and when indexing keeps the two keys
        /// identical. Adding an attribute needs a constant here, a registration call and a
        /// property.
        /// </summary>
        public static class Attribute
        {
            public const string AccountCode = "AccountCode";
            public const string Action = "Action";
            public const string Application = "Application";
            public const string CompanyDescription = "CompanyDescription";
            public const string CompanyId = "CompanyId";
            public const string CountryCode = "CountryCode";
            public const string CreationMachine = "CreationMachine";
            public const string DateBilled = "DateBilled";
            public const string GroupID = "GroupID";
            public const string LocalTicketDate = "LocalTicketDate";
            public const string LoggingMachine = "LoggingMachine";
            public const string ServerTicketDate = "ServerTicketDate";
            public const string Status = "Status";
            public const string TicketFormatVersion = "TicketFormatVersion";
            public const string TicketServiceVersion = "TicketServiceVersion";
            public const string UserDescription = "UserDescription";
            public const string UserId = "UserId";
        }
        /// <summary>
        /// Registers all seventeen attributes with their types. Each string attribute gets a
        /// positive number (25, 50 or 255), and the DateTime and TicketStatusEnum attributes get 0.
        /// This must run before any property is read, because every property indexes
        /// base.Attributes by these names.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.AccountCode, 25, typeof(string));
            base.AddAttributeInfo(Attribute.Action, 25, typeof(string));
            base.AddAttributeInfo(Attribute.Application, 25, typeof(string));
            base.AddAttributeInfo(Attribute.CompanyDescription, 255, typeof(string));
            base.AddAttributeInfo(Attribute.CompanyId, 50, typeof(string));
            base.AddAttributeInfo(Attribute.CountryCode, 25, typeof(string));
            base.AddAttributeInfo(Attribute.CreationMachine, 255, typeof(string));
            base.AddAttributeInfo(Attribute.DateBilled, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.GroupID, 255, typeof(string));
            base.AddAttributeInfo(Attribute.LocalTicketDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.LoggingMachine, 255, typeof(string));
            base.AddAttributeInfo(Attribute.ServerTicketDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.Status, 0, typeof(TicketStatusEnum));
            base.AddAttributeInfo(Attribute.TicketFormatVersion, 255, typeof(string));
            base.AddAttributeInfo(Attribute.TicketServiceVersion, 255, typeof(string));
            base.AddAttributeInfo(Attribute.UserDescription, 255, typeof(string));
            base.AddAttributeInfo(Attribute.UserId, 50, typeof(string));
        }
        
        public Ticket():base()
        {
            // Registration comes first, so the attribute collection passed to TicketIsNull on the
            // next line already holds every entry.
            InitialiseAttributes();
            this.m_IsNull = new TicketIsNull(base.Attributes);
        }

        //Code Generated Type Safe Access To Attributes
        public string AccountCode
        {
            // The as-cast returns null instead of throwing when the stored value is null or not a
            // string. Every string property below follows the same pattern.
            get { return base.Attributes[Attribute.AccountCode].Value as string; }
            set { base.Attributes[Attribute.AccountCode].Value = value; }
        }
        public string Action
        {
            get { return base.Attributes[Attribute.Action].Value as string; }
            set { base.Attributes[Attribute.Action].Value = value; }
        }
        public string Application
        {
            get { return base.Attributes[Attribute.Application].Value as string; }
            set { base.Attributes[Attribute.Application].Value = value; }
        }
        public string CompanyDescription
        {
            get { return base.Attributes[Attribute.CompanyDescription].Value as string; }
            set { base.Attributes[Attribute.CompanyDescription].Value = value; }
        }
        public string CompanyId
        {
            get { return base.Attributes[Attribute.CompanyId].Value as string; }
            set { base.Attributes[Attribute.CompanyId].Value = value; }
        }
        public string CountryCode
        {
            get { return base.Attributes[Attribute.CountryCode].Value as string; }
            set { base.Attributes[Attribute.CountryCode].Value = value; }
        }
        public string CreationMachine
        {
            get { return base.Attributes[Attribute.CreationMachine].Value as string; }
            set { base.Attributes[Attribute.CreationMachine].Value = value; }
        }
        public DateTime DateBilled
        {
            // Unlike the string properties, this unboxing cast throws NullReferenceException if
            // the stored value is null and InvalidCastException if it is not a boxed DateTime.
            // LocalTicketDate and ServerTicketDate behave the same way.
            get { return (DateTime)base.Attributes[Attribute.DateBilled].Value; }
            set { base.Attributes[Attribute.DateBilled].Value = value; }
        }
        public string GroupID
        {
            get { return base.Attributes[Attribute.GroupID].Value as string; }
            set { base.Attributes[Attribute.GroupID].Value = value; }
        }
        public DateTime LocalTicketDate
        {
            get { return (DateTime)base.Attributes[Attribute.LocalTicketDate].Value; }
            set { base.Attributes[Attribute.LocalTicketDate].Value = value; }
        }
        public string LoggingMachine
        {
            get { return base.Attributes[Attribute.LoggingMachine].Value as string; }
            set { base.Attributes[Attribute.LoggingMachine].Value = value; }
        }
        public DateTime ServerTicketDate
        {
            get { return (DateTime)base.Attributes[Attribute.ServerTicketDate].Value; }
            set { base.Attributes[Attribute.ServerTicketDate].Value = value; }
        }
        public TicketStatusEnum Status
        {
            // Unboxes the stored value to TicketStatusEnum, so a null stored value throws
            // NullReferenceException instead of returning a default status.
            get { return (TicketStatusEnum)base.Attributes[Attribute.Status].Value; }
            set { base.Attributes[Attribute.Status].Value = value; }
        }
        public string TicketFormatVersion
        {
            get { return base.Attributes[Attribute.TicketFormatVersion].Value as string; }
            set { base.Attributes[Attribute.TicketFormatVersion].Value = value; }
        }
        public string TicketServiceVersion
        {
            get { return base.Attributes[Attribute.TicketServiceVersion].Value as string; }
            set { base.Attributes[Attribute.TicketServiceVersion].Value = value; }
        }
        public string UserDescription
        {
            get { return base.Attributes[Attribute.UserDescription].Value as string; }
            set { base.Attributes[Attribute.UserDescription].Value = value; }
        }
        public string UserId
        {
            get { return base.Attributes[Attribute.UserId].Value as string; }
            set { base.Attributes[Attribute.UserId].Value = value; }
        }
        public TicketDataDetail TicketDataDetail
        {
                // Looks the related detail up through base.Associated on every read rather than
                // caching it. The explicit cast passes a null AsObject through as null and throws
                // InvalidCastException if a different type is stored.
                get {	return (TicketDataDetail)base.Associated[Association.TicketDataDetail].AsObject;}
        }
        public TicketData TicketData
        {
                get {	return (TicketData)base.Associated[Association.TicketData].AsObject;}
        }
        public EntityList<BillingError> BillingError
        {
                // BillingError is the only association on this class declared with 0 as its third
                // argument. It is also the only one read as a list, through AsList cast to
                // EntityList<BillingError>.
                get {	return (EntityList<BillingError>)base.Associated[Association.BillingError].AsList;}
        }
    }
}
