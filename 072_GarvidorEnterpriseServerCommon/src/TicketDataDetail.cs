/*
 * Defines the persisted detail record linked to a ticket, with twenty named attributes: fifteen
 * strings, two DateTimes, two doubles for the totals and one int code. InitialiseAttributes
 * declares each name with a number and a type. The constructor runs it before wrapping the same
 * attribute collection in the IsNull helper. Every property reads or writes base.Attributes under
 * the matching constant. The class declares one association naming Ticket and exposes no accessor
 * for it; Ticket reads this entity through its own TicketDataDetail property.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Server.Common
{
    [Serializable] //Enabling our class for Serialization    
    [PersistenceInfo("OBID", "TIKDDT", "DSL_TICKETING")]
    [Association("TicketDataDetail", "Ticket", 1, AggregationType.None, false)]
    public class TicketDataDetail : DocumentEntity
    {
        //Implementing the IsNull interface
        private TicketDataDetailIsNull m_IsNull;
        
        /// <summary>
        /// Assigned only in the constructor, so it always wraps this instance's attribute
        /// collection.
        /// </summary>
        public TicketDataDetailIsNull IsNull
        {
            get { return m_IsNull; }
        }
        //End of Implementation of the IsNull interface	
        public static class Attribute
        {
            /// <summary>
            /// These names are the keys into base.Attributes. Registration and every property must
            /// use the same constant, or a lookup will miss its entry.
            /// </summary>
            public const string AssessmentNumber = "AssessmentNumber";
            public const string AssmntCreationDate = "AssmntCreationDate";
            public const string AssmntLastUpdatedDate = "AssmntLastUpdatedDate";
            public const string ATXCode = "ATXCode";
            public const string ClaimReferenceNumber = "ClaimReferenceNumber";
            public const string CompanyCode = "CompanyCode";
            public const string GrandTotalExcludingVAT = "GrandTotalExcludingVAT";
            public const string GrandTotalIncludingVAT = "GrandTotalIncludingVAT";
            public const string ManufacturerName = "ManufacturerName";
            public const string MatchType = "MatchType";
            public const string ModelName = "ModelName";
            public const string MxOracleCode = "MxOracleCode";
            public const string OGManufacturerName = "OGManufacturerName";
            public const string OGModelName = "OGModelName";
            public const string Registration = "Registration";
            public const string VehicleType = "VehicleType";
            public const string VIN = "VIN";
            public const string WAN = "WAN";
            public const string WorkProviderCode = "WorkProviderCode";
            public const string WorkProviderDesc = "WorkProviderDesc";
        }
        /// <summary>
        /// String attributes get numbers from 4 to 255, and every DateTime, double and int
        /// attribute gets 0. The setters below pass values straight to base.Attributes without
        /// checking them against these numbers.
        /// </summary>
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.AssessmentNumber, 8, typeof(string));
            base.AddAttributeInfo(Attribute.AssmntCreationDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.AssmntLastUpdatedDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.ATXCode, 4, typeof(string));
            base.AddAttributeInfo(Attribute.ClaimReferenceNumber, 50, typeof(string));
            base.AddAttributeInfo(Attribute.CompanyCode, 8, typeof(string));
            base.AddAttributeInfo(Attribute.GrandTotalExcludingVAT, 0, typeof(double));
            base.AddAttributeInfo(Attribute.GrandTotalIncludingVAT, 0, typeof(double));
            base.AddAttributeInfo(Attribute.ManufacturerName, 19, typeof(string));
            base.AddAttributeInfo(Attribute.MatchType, 25, typeof(string));
            base.AddAttributeInfo(Attribute.ModelName, 19, typeof(string));
            base.AddAttributeInfo(Attribute.MxOracleCode, 255, typeof(string));
            base.AddAttributeInfo(Attribute.OGManufacturerName, 19, typeof(string));
            base.AddAttributeInfo(Attribute.OGModelName, 19, typeof(string));
            base.AddAttributeInfo(Attribute.Registration, 21, typeof(string));
            base.AddAttributeInfo(Attribute.VehicleType, 21, typeof(string));
            base.AddAttributeInfo(Attribute.VIN, 21, typeof(string));
            base.AddAttributeInfo(Attribute.WAN, 16, typeof(string));
            base.AddAttributeInfo(Attribute.WorkProviderCode, 0, typeof(int));
            base.AddAttributeInfo(Attribute.WorkProviderDesc, 30, typeof(string));
        }
        
        public TicketDataDetail():base()
        {
            // Registers the attributes before the IsNull helper is created, so the collection it
            // receives already contains all twenty names.
            InitialiseAttributes();
            this.m_IsNull = new TicketDataDetailIsNull(base.Attributes);
        }

        //Code Generated Type Safe Access To Attributes
        public string AssessmentNumber
        {
            // The as-cast makes an unset or non-string value read as null instead of throwing. All
            // the string properties in this class work this way.
            get { return base.Attributes[Attribute.AssessmentNumber].Value as string; }
            set { base.Attributes[Attribute.AssessmentNumber].Value = value; }
        }
        public DateTime AssmntCreationDate
        {
            // The unboxing cast throws NullReferenceException when nothing is stored and
            // InvalidCastException when the stored value is not a boxed DateTime.
            // AssmntLastUpdatedDate behaves the same way.
            get { return (DateTime)base.Attributes[Attribute.AssmntCreationDate].Value; }
            set { base.Attributes[Attribute.AssmntCreationDate].Value = value; }
        }
        public DateTime AssmntLastUpdatedDate
        {
            get { return (DateTime)base.Attributes[Attribute.AssmntLastUpdatedDate].Value; }
            set { base.Attributes[Attribute.AssmntLastUpdatedDate].Value = value; }
        }
        public string ATXCode
        {
            get { return base.Attributes[Attribute.ATXCode].Value as string; }
            set { base.Attributes[Attribute.ATXCode].Value = value; }
        }
        public string ClaimReferenceNumber
        {
            get { return base.Attributes[Attribute.ClaimReferenceNumber].Value as string; }
            set { base.Attributes[Attribute.ClaimReferenceNumber].Value = value; }
        }
        public string CompanyCode
        {
            get { return base.Attributes[Attribute.CompanyCode].Value as string; }
            set { base.Attributes[Attribute.CompanyCode].Value = value; }
        }
        public double GrandTotalExcludingVAT
        {
            // Unboxing to double needs an exact boxed double. A boxed float, int or decimal throws
            // InvalidCastException, and null throws NullReferenceException. Writing through this
            // setter always stores a boxed double, so values set here read back safely.
            get { return (double)base.Attributes[Attribute.GrandTotalExcludingVAT].Value; }
            set { base.Attributes[Attribute.GrandTotalExcludingVAT].Value = value; }
        }
        public double GrandTotalIncludingVAT
        {
            // Stored independently of GrandTotalExcludingVAT. Nothing in this class computes one
            // total from the other, so both must be set explicitly.
            get { return (double)base.Attributes[Attribute.GrandTotalIncludingVAT].Value; }
            set { base.Attributes[Attribute.GrandTotalIncludingVAT].Value = value; }
        }
        public string ManufacturerName
        {
            get { return base.Attributes[Attribute.ManufacturerName].Value as string; }
            set { base.Attributes[Attribute.ManufacturerName].Value = value; }
        }
        public string MatchType
        {
            get { return base.Attributes[Attribute.MatchType].Value as string; }
            set { base.Attributes[Attribute.MatchType].Value = value; }
        }
        public string ModelName
        {
            get { return base.Attributes[Attribute.ModelName].Value as string; }
            set { base.Attributes[Attribute.ModelName].Value = value; }
        }
        public string MxOracleCode
        {
            get { return base.Attributes[Attribute.MxOracleCode].Value as string; }
            set { base.Attributes[Attribute.MxOracleCode].Value = value; }
        }
        public string OGManufacturerName
        {
            get { return base.Attributes[Attribute.OGManufacturerName].Value as string; }
            set { base.Attributes[Attribute.OGManufacturerName].Value = value; }
        }
        public string OGModelName
        {
            get { return base.Attributes[Attribute.OGModelName].Value as string; }
            set { base.Attributes[Attribute.OGModelName].Value = value; }
        }
        public string Registration
        {
            get { return base.Attributes[Attribute.Registration].Value as string; }
            set { base.Attributes[Attribute.Registration].Value = value; }
        }
        public string VehicleType
        {
            get { return base.Attributes[Attribute.VehicleType].Value as string; }
            set { base.Attributes[Attribute.VehicleType].Value = value; }
        }
        public string VIN
        {
            get { return base.Attributes[Attribute.VIN].Value as string; }
            set { base.Attributes[Attribute.VIN].Value = value; }
        }
        public string WAN
        {
            get { return base.Attributes[Attribute.WAN].Value as string; }
            set { base.Attributes[Attribute.WAN].Value = value; }
        }
        public int WorkProviderCode
        {
            // Unboxes to int, so a stored null throws NullReferenceException, and a boxed long,
            // short or double throws InvalidCastException rather than converting.
            get { return (int)base.Attributes[Attribute.WorkProviderCode].Value; }
            set { base.Attributes[Attribute.WorkProviderCode].Value = value; }
        }
        public string WorkProviderDesc
        {
            get { return base.Attributes[Attribute.WorkProviderDesc].Value as string; }
            set { base.Attributes[Attribute.WorkProviderDesc].Value = value; }
        }
    }
}
