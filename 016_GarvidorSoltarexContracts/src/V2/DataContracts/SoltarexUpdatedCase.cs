/*
 * Carries a claim case's policy, insured person, accident, vehicle, date and value fields as a WCF
 * data contract. The serializer moves each field through its property, in DataMember Order from 1
 * to 26. Almost every value is text, including amounts, year and odometer, so nothing parses or
 * validates them and their format is whatever the sender wrote. The six DateTime members are plain
 * value types, so a message that omits one still deserializes because of IsRequired = false. That
 * date then comes back as default(DateTime), which can't be told apart from a date actually sent
 * with that value.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;

using System.Runtime.Serialization;
using Garvidor.Enterprise.Entities.Primitives;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    //Namespace paquete de serializadores
    [DataContract(Namespace = "http://garvidor.example/soltarexMS/services/2010/09", Name = "SoltarexUpdatedCase")]
    public class SoltarexUpdatedCase 
    {

        #region Private properties

        private string policy;

        private string endorsment;

        private string insuredName;

        private string insuredlastName;

        /// <summary>
        /// A non-nullable DateTime has no null state, so an absent AccidentDate arrives as
        /// DateTime.MinValue, and code that reads it must treat that value as "not sent".
        /// </summary>
        private DateTime accidentDate;

        private string accidentDescription;

        private string plate;

        private string serialNumber;

        private string claimAdministrator;

        private string contactPhone;

        /// <summary>
        /// Year, commercial value, deductible, odometer and amount fields are strings, so "2009"
        /// and "abc" both pass serialization unchanged and any numeric use needs its own parsing.
        /// </summary>
        private string yearOfManufacture;

        private DateTime enteredDate;

        private DateTime deliveryPromiseDate;

        private DateTime firstContactDate;

        private string caseType;

        private string commercialValue;

        private string afterVATdeductible;

        /// <summary>
        /// The wire name comes from the DataMember Name "VIN", not from this field's spelling, so
        /// renaming the field or property leaves the XML unchanged while changing Name breaks it.
        /// </summary>
        private string vIN;

        private string odometer;

        private string reference;

        private string insuredAmount;

        private string vehicleAdquisitionValue;

        private string location;

        private DateTime policyExpiryDate;

        private DateTime policyIssuedDate;

        private string wan;

        #endregion Private properties

        #region Public properties

        /// <summary>
        /// Order starts at 1 here while the other contracts start at 0; only the relative order
        /// matters to the serializer, so Policy is still written first.
        /// </summary>
        [DataMember(Name = "Policy", IsRequired = false, Order = 1)]
        public string Policy
        {
            get { return policy; }
            set { policy = value; }
        }

        [DataMember(Name = "Endorsment", IsRequired = false, Order = 2)]
        public string Endorsment
        {
            get { return endorsment; }
            set { endorsment = value; }
        }

        [DataMember(Name = "InsuredName", IsRequired = false, Order = 3)]
        public string InsuredName
        {
            get { return insuredName; }
            set { insuredName = value; }
        }

        [DataMember(Name = "InsuredlastName", IsRequired = false, Order = 4)]
        public string InsuredlastName
        {
            get { return insuredlastName; }
            set { insuredlastName = value; }
        }

        /// <summary>
        /// DataContractSerializer writes DateTime as xs:dateTime and keeps its Kind: Utc gets a Z
        /// suffix, Local gets an offset and Unspecified gets none, so the receiver's Kind depends
        /// on how the sender built the value.
        /// </summary>
        [DataMember(Name = "AccidentDate", IsRequired = false, Order = 5)]
        public DateTime AccidentDate
        {
            get { return accidentDate; }
            set { accidentDate = value; }
        }

        [DataMember(Name = "AccidentDescription", IsRequired = false, Order = 6)]
        public string AccidentDescription
        {
            get { return accidentDescription; }
            set { accidentDescription = value; }
        }

        [DataMember(Name = "Plate", IsRequired = false, Order = 7)]
        public string Plate
        {
            get { return plate; }
            set { plate = value; }
        }

        [DataMember(Name = "SerialNumber", IsRequired = false, Order = 8)]
        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        [DataMember(Name = "ClaimAdministrator", IsRequired = false, Order = 9)]
        public string ClaimAdministrator
        {
            get { return claimAdministrator; }
            set { claimAdministrator = value; }
        }

        [DataMember(Name = "ContactPhone", IsRequired = false, Order = 10)]
        public string ContactPhone
        {
            get { return contactPhone; }
            set { contactPhone = value; }
        }

        [DataMember(Name = "YearOfManufacture", IsRequired = false, Order = 11)]
        public string YearOfManufacture
        {
            get { return yearOfManufacture; }
            set { yearOfManufacture = value; }
        }

        /// <summary>
        /// EnteredDate, DeliveryPromiseDate and FirstContactDate are independent values; nothing
        /// here checks their order, so a promise date earlier than the entered date serializes as
        /// is.
        /// </summary>
        [DataMember(Name = "EnteredDate", IsRequired = false, Order = 12)]
        public DateTime EnteredDate
        {
            get { return enteredDate; }
            set { enteredDate = value; }
        }

        [DataMember(Name = "DeliveryPromiseDate", IsRequired = false, Order = 13)]
        public DateTime DeliveryPromiseDate
        {
            get { return deliveryPromiseDate; }
            set { deliveryPromiseDate = value; }
        }

        [DataMember(Name = "FirstContactDate", IsRequired = false, Order = 14)]
        public DateTime FirstContactDate
        {
            get { return firstContactDate; }
            set { firstContactDate = value; }
        }

        [DataMember(Name = "CaseType", IsRequired = false, Order = 15)]
        public string CaseType
        {
            get { return caseType; }
            set { caseType = value; }
        }

        /// <summary>
        /// CommercialValue, InsuredAmount and VehicleAdquisitionValue are text, so a decimal
        /// separator or currency symbol passes unchanged and parsing depends on the reader's
        /// culture settings.
        /// </summary>
        [DataMember(Name = "CommercialValue", IsRequired = false, Order = 16)]
        public string CommercialValue
        {
            get { return commercialValue; }
            set { commercialValue = value; }
        }

        [DataMember(Name = "AfterVATdeductible", IsRequired = false, Order = 17)]
        public string AfterVATdeductible
        {
            get { return afterVATdeductible; }
            set { afterVATdeductible = value; }
        }

        [DataMember(Name = "VIN", IsRequired = false, Order = 18)]
        public string VIN
        {
            get { return vIN; }
            set { vIN = value; }
        }

        [DataMember(Name = "Odometer", IsRequired = false, Order = 19)]
        public string Odometer
        {
            get { return odometer; }
            set { odometer = value; }
        }

        [DataMember(Name = "Reference", IsRequired = false, Order = 20)]
        public string Reference
        {
            get { return reference; }
            set { reference = value; }
        }

        [DataMember(Name = "InsuredAmount", IsRequired = false, Order = 21)]
        public string InsuredAmount
        {
            get { return insuredAmount; }
            set { insuredAmount = value; }
        }

        [DataMember(Name = "VehicleAdquisitionValue", IsRequired = false, Order = 22)]
        public string VehicleAdquisitionValue
        {
            get { return vehicleAdquisitionValue; }
            set { vehicleAdquisitionValue = value; }
        }

        [DataMember(Name = "Location", IsRequired = false, Order = 23)]
        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        /// <summary>
        /// PolicyIssuedDate and PolicyExpiryDate are not compared with each other or with
        /// AccidentDate; each one defaults to DateTime.MinValue when absent.
        /// </summary>
        [DataMember(Name = "PolicyExpiryDate", IsRequired = false, Order = 24)]
        public DateTime PolicyExpiryDate
        {
            get { return policyExpiryDate; }
            set { policyExpiryDate = value; }
        }

        [DataMember(Name = "PolicyIssuedDate", IsRequired = false, Order = 25)]
        public DateTime PolicyIssuedDate
        {
            get { return policyIssuedDate; }
            set { policyIssuedDate = value; }
        }

        /// <summary>
        /// Order 26 is the final position, so WAN is always the last element written for this
        /// contract.
        /// </summary>
        [DataMember(Name = "WAN", IsRequired = false, Order = 26)]
        public string WAN
        {
            get { return wan; }
            set { wan = value; }
        }

        #endregion Public properties

    }

}
