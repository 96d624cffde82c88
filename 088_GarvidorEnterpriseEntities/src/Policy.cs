/*
 * Captures a policy's details as a versioned, serializable document entity: reference strings, two
 * dates, several flags, an excess amount, VAT data, and enum-typed cover and VAT status. Every
 * property maps to one slot in the base Attributes collection through its key in the nested
 * Attribute class. There are no association properties, only a class-level AssociationAttribute.
 * The constructor registers all fourteen attributes before it builds the IsNull helper over that
 * collection.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [PersistenceInfo("OBID", "POLICY")]
    [AssociationAttribute("Policy", "Assessment", 1, AggregationType.Composition, false)]
    [Versioned]
    [Serializable]
    public class Policy : DocumentEntity
    {
        private PolicyIsNull m_IsNull;
        public PolicyIsNull IsNull { get { return m_IsNull; } }
        private void InitialiseAttributes()
        {
            base.AddAttributeInfo(Attribute.CertificateNumber, 30, typeof(string));
            base.AddAttributeInfo(Attribute.CoverType, 0, typeof(PolicyCoverTypeEnum));
            // The enum, bool, DateTime and double attributes registered here are read back with
            // unboxing casts, so each must be set before its getter is used.
            base.AddAttributeInfo(Attribute.Excess, 0, typeof(Garvidor.Common.BaseEntities.Currency));
            base.AddAttributeInfo(Attribute.ExcessTBA, 0, typeof(bool));
            base.AddAttributeInfo(Attribute.FirstSecondSaleCode, 1, typeof(string));
            base.AddAttributeInfo(Attribute.NewVehicle, 0, typeof(bool));
            base.AddAttributeInfo(Attribute.PolicyExpiryDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.PolicyIssuedDate, 0, typeof(DateTime));
            base.AddAttributeInfo(Attribute.PolicyNumber, 30, typeof(string));
            base.AddAttributeInfo(Attribute.PolicyType, 50, typeof(string));
            base.AddAttributeInfo(Attribute.ProductDescription, 200, typeof(string));
            base.AddAttributeInfo(Attribute.Renewal, 0, typeof(bool));
            base.AddAttributeInfo(Attribute.VATPortionPayablePcnt, 0, typeof(double));
            base.AddAttributeInfo(Attribute.VATStatus, 0, typeof(VATStatusEnum));
        }
        public Policy()
        {
            InitialiseAttributes();
            m_IsNull = new PolicyIsNull(this.Attributes);
        }

        public string CertificateNumber { get { return this.Attributes[Attribute.CertificateNumber].Value as string; } set { this.Attributes[Attribute.CertificateNumber].Value = value as object; } }
        public PolicyCoverTypeEnum CoverType { get { return (PolicyCoverTypeEnum)this.Attributes[Attribute.CoverType].Value; } set { this.Attributes[Attribute.CoverType].Value = value as object; } }
        /// <summary>
        /// Excess is read with a direct cast, so a stored value of another type throws
        /// InvalidCastException instead of giving null the way the string getters do.
        /// </summary>
        public Currency Excess { get { return (Currency)this.Attributes[Attribute.Excess].Value; } set { this.Attributes[Attribute.Excess].Value = value as object; } }
        /// <summary>
        /// ExcessTBA is a separate flag beside Excess, and nothing here ties the two together, so
        /// setting one leaves the other as it was.
        /// </summary>
        public bool ExcessTBA { get { return (bool)this.Attributes[Attribute.ExcessTBA].Value; } set { this.Attributes[Attribute.ExcessTBA].Value = value as object; } }
        public string FirstSecondSaleCode { get { return this.Attributes[Attribute.FirstSecondSaleCode].Value as string; } set { this.Attributes[Attribute.FirstSecondSaleCode].Value = value as object; } }
        public bool NewVehicle { get { return (bool)this.Attributes[Attribute.NewVehicle].Value; } set { this.Attributes[Attribute.NewVehicle].Value = value as object; } }
        /// <summary>
        /// The expiry and issue dates are independent attributes; this class does not compare them.
        /// </summary>
        public DateTime PolicyExpiryDate { get { return (DateTime)this.Attributes[Attribute.PolicyExpiryDate].Value; } set { this.Attributes[Attribute.PolicyExpiryDate].Value = value as object; } }
        public DateTime PolicyIssuedDate { get { return (DateTime)this.Attributes[Attribute.PolicyIssuedDate].Value; } set { this.Attributes[Attribute.PolicyIssuedDate].Value = value as object; } }
        public string PolicyNumber { get { return this.Attributes[Attribute.PolicyNumber].Value as string; } set { this.Attributes[Attribute.PolicyNumber].Value = value as object; } }
        public string PolicyType { get { return this.Attributes[Attribute.PolicyType].Value as string; } set { this.Attributes[Attribute.PolicyType].Value = value as object; } }
        public string ProductDescription { get { return this.Attributes[Attribute.ProductDescription].Value as string; } set { this.Attributes[Attribute.ProductDescription].Value = value as object; } }
        public bool Renewal { get { return (bool)this.Attributes[Attribute.Renewal].Value; } set { this.Attributes[Attribute.Renewal].Value = value as object; } }
        /// <summary>
        /// Stored as a double with no range check, so any value, including a negative one, is kept
        /// exactly as given.
        /// </summary>
        public double VATPortionPayablePcnt { get { return (double)this.Attributes[Attribute.VATPortionPayablePcnt].Value; } set { this.Attributes[Attribute.VATPortionPayablePcnt].Value = value as object; } }
        public VATStatusEnum VATStatus { get { return (VATStatusEnum)this.Attributes[Attribute.VATStatus].Value; } set { this.Attributes[Attribute.VATStatus].Value = value as object; } }
        
        /// <summary>
        /// Inside Policy the name Attribute means this nested class, so the AddAttributeInfo calls
        /// and the property indexers resolve these constants rather than System.Attribute.
        /// </summary>
        public static class Attribute
        {
            public const string CertificateNumber = "CertificateNumber";
            public const string CoverType = "CoverType";
            public const string Excess = "Excess";
            public const string ExcessTBA = "ExcessTBA";
            public const string FirstSecondSaleCode = "FirstSecondSaleCode";
            public const string NewVehicle = "NewVehicle";
            public const string PolicyExpiryDate = "PolicyExpiryDate";
            public const string PolicyIssuedDate = "PolicyIssuedDate";
            public const string PolicyNumber = "PolicyNumber";
            public const string PolicyType = "PolicyType";
            public const string ProductDescription = "ProductDescription";
            public const string Renewal = "Renewal";
            public const string VATPortionPayablePcnt = "VATPortionPayablePcnt";
            public const string VATStatus = "VATStatus";
        }
    }

}
