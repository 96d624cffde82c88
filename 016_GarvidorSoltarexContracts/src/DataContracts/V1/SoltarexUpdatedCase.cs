/*
 * Describes an updated case in the Soltarex namespace with English member names: policy, insured,
 * accident, vehicle, amounts and policy dates, plus fields that ExpedienteNuevo lacks, such as
 * Odometer, Reference and WAN. Each of its 26 members is optional, so, unlike ExpedienteNuevo, no
 * element is required on read. Missing strings stay null and missing dates become
 * DateTime.MinValue. Amounts such as CommercialValue and InsuredAmount travel as strings with no
 * parsing, and the class has no logic beyond storing each field.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// The Name set here, not the class name, is what peers match on; renaming the class is
    /// harmless, but changing this value is not.
    /// </summary>
    [DataContract(Namespace = "http://claims.example/valuationMS/services/2010/09",
                  Name = "SoltarexUpdatedCase")]
    public class SoltarexUpdatedCase
    {
        /// <summary>
        /// Null initializers matter only for instances created in code, since the serializer builds
        /// objects without running field initializers.
        /// </summary>
        private string policy = null;
        private string endorsment = null;
        private string insuredName = null;
        private string insuredlastName = null;
        /// <summary>
        /// AccidentDate and the other DateTime fields default to DateTime.MinValue. With
        /// EmitDefaultValue left true, that value is written whenever nothing was set.
        /// </summary>
        private DateTime accidentDate;
        private string accidentDescription = null;
        private string plate = null;
        private string serialNumber = null;
        private string claimAdministrator = null;
        private string contactPhone = null;
        private string yearOfManufacture = null;
        private DateTime enteredDate;
        private DateTime deliveryPromiseDate;
        private DateTime firstContactDate;
        private string caseType = null;
        private string commercialValue = null;
        private string afterVATdeductible = null;
        private string vIN = null;
        /// <summary>
        /// Odometer is text, so any unit or digit format passes through as sent; SoltarexVehicle
        /// has an Odometer member of its own.
        /// </summary>
        private string odometer = null;
        private string reference = null;
        private string insuredAmount = null;
        private string vehicleAdquisitionValue = null;
        private string location = null;
        private DateTime policyExpiryDate;
        private DateTime policyIssuedDate;
        private string wan = null;

        /// <summary>
        /// Order begins at 1 here, but the serializer only compares Order values. Elements are
        /// written from Policy first through WAN last, and a reader expects that sequence.
        /// </summary>
        [DataMemberAttribute(Name = "Policy", IsRequired = false, Order = 1)]
        public string Policy
        {
            get { return this.policy; }
            set { this.policy = value; }
        }
        [DataMemberAttribute(Name = "Endorsment", IsRequired = false, Order = 2)]
        public string Endorsment
        {
            get { return this.endorsment; }
            set { this.endorsment = value; }
        }
        [DataMemberAttribute(Name = "InsuredName", IsRequired = false, Order = 3)]
        public string InsuredName
        {
            get { return this.insuredName; }
            set { this.insuredName = value; }
        }
        /// <summary>
        /// The element name keeps the lowercase l of InsuredlastName. XML names are case-sensitive,
        /// so a sender using InsuredLastName would leave this field null.
        /// </summary>
        [DataMemberAttribute(Name = "InsuredlastName", IsRequired = false, Order = 4)]
        public string InsuredlastName
        {
            get { return this.insuredlastName; }
            set { this.insuredlastName = value; }
        }
        [DataMemberAttribute(Name = "AccidentDate", IsRequired = false, Order = 5)]
        public DateTime AccidentDate
        {
            get { return this.accidentDate; }
            set { this.accidentDate = value; }
        }
        [DataMemberAttribute(Name = "AccidentDescription", IsRequired = false, Order = 6)]
        public string AccidentDescription
        {
            get { return this.accidentDescription; }
            set { this.accidentDescription = value; }
        }
        [DataMemberAttribute(Name = "Plate", IsRequired = false, Order = 7)]
        public string Plate
        {
            get { return this.plate; }
            set { this.plate = value; }
        }
        [DataMemberAttribute(Name = "SerialNumber", IsRequired = false, Order = 8)]
        public string SerialNumber
        {
            get { return this.serialNumber; }
            set { this.serialNumber = value; }
        }
        [DataMemberAttribute(Name = "ClaimAdministrator", IsRequired = false, Order = 9)]
        public string ClaimAdministrator
        {
            get { return this.claimAdministrator; }
            set { this.claimAdministrator = value; }
        }
        [DataMemberAttribute(Name = "ContactPhone", IsRequired = false, Order = 10)]
        public string ContactPhone
        {
            get { return this.contactPhone; }
            set { this.contactPhone = value; }
        }
        [DataMemberAttribute(Name = "YearOfManufacture", IsRequired = false, Order = 11)]
        public string YearOfManufacture
        {
            get { return this.yearOfManufacture; }
            set { this.yearOfManufacture = value; }
        }
        [DataMemberAttribute(Name = "EnteredDate", IsRequired = false, Order = 12)]
        public DateTime EnteredDate
        {
            get { return this.enteredDate; }
            set { this.enteredDate = value; }
        }
        [DataMemberAttribute(Name = "DeliveryPromiseDate", IsRequired = false, Order = 13)]
        public DateTime DeliveryPromiseDate
        {
            get { return this.deliveryPromiseDate; }
            set { this.deliveryPromiseDate = value; }
        }
        [DataMemberAttribute(Name = "FirstContactDate", IsRequired = false, Order = 14)]
        public DateTime FirstContactDate
        {
            get { return this.firstContactDate; }
            set { this.firstContactDate = value; }
        }
        [DataMemberAttribute(Name = "CaseType", IsRequired = false, Order = 15)]
        public string CaseType
        {
            get { return this.caseType; }
            set { this.caseType = value; }
        }
        [DataMemberAttribute(Name = "CommercialValue", IsRequired = false, Order = 16)]
        public string CommercialValue
        {
            get { return this.commercialValue; }
            set { this.commercialValue = value; }
        }
        /// <summary>
        /// The element name must match AfterVATdeductible exactly, including case. As a string it
        /// carries no numeric check, like CommercialValue before it.
        /// </summary>
        [DataMemberAttribute(Name = "AfterVATdeductible", IsRequired = false, Order = 17)]
        public string AfterVATdeductible
        {
            get { return this.afterVATdeductible; }
            set { this.afterVATdeductible = value; }
        }
        /// <summary>
        /// Optional here, whereas ExpedienteNuevo marks its VIN element as required, so the two
        /// contracts enforce different rules on the same value.
        /// </summary>
        [DataMemberAttribute(Name = "VIN", IsRequired = false, Order = 18)]
        public string VIN
        {
            get { return this.vIN; }
            set { this.vIN = value; }
        }
        [DataMemberAttribute(Name = "Odometer", IsRequired = false, Order = 19)]
        public string Odometer
        {
            get { return this.odometer; }
            set { this.odometer = value; }
        }
        [DataMemberAttribute(Name = "Reference", IsRequired = false, Order = 20)]
        public string Reference
        {
            get { return this.reference; }
            set { this.reference = value; }
        }
        /// <summary>
        /// InsuredAmount and VehicleAdquisitionValue are stored as text, with no relation to
        /// CommercialValue enforced.
        /// </summary>
        [DataMemberAttribute(Name = "InsuredAmount", IsRequired = false, Order = 21)]
        public string InsuredAmount
        {
            get { return this.insuredAmount; }
            set { this.insuredAmount = value; }
        }
        /// <summary>
        /// The element name keeps the spelling VehicleAdquisitionValue. Peers must use it exactly,
        /// or the serializer ignores their element and the value is lost on read.
        /// </summary>
        [DataMemberAttribute(Name = "VehicleAdquisitionValue", IsRequired = false, Order = 22)]
        public string VehicleAdquisitionValue
        {
            get { return this.vehicleAdquisitionValue; }
            set { this.vehicleAdquisitionValue = value; }
        }
        [DataMemberAttribute(Name = "Location", IsRequired = false, Order = 23)]
        public string Location
        {
            get { return this.location; }
            set { this.location = value; }
        }
        /// <summary>
        /// PolicyExpiryDate and PolicyIssuedDate are independent. Nothing checks that issue comes
        /// before expiry, and either may read back as DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(Name = "PolicyExpiryDate", IsRequired = false, Order = 24)]
        public DateTime PolicyExpiryDate
        {
            get { return this.policyExpiryDate; }
            set { this.policyExpiryDate = value; }
        }
        [DataMemberAttribute(Name = "PolicyIssuedDate", IsRequired = false, Order = 25)]
        public DateTime PolicyIssuedDate
        {
            get { return this.policyIssuedDate; }
            set { this.policyIssuedDate = value; }
        }
        /// <summary>
        /// WAN is a plain optional string and the last element written.
        /// </summary>
        [DataMemberAttribute(Name = "WAN", IsRequired = false, Order = 26)]
        public string WAN
        {
            get { return this.wan; }
            set { this.wan = value; }
        }
    }
}
