/*
 * Holds the data of an updated claim case as one serializable record passed between the service
 * and its clients: policy, insured person, accident, vehicle identifiers, key dates, monetary
 * values and deductible settings. Each property wraps one private field with no validation or
 * conversion. Amounts, the year of manufacture and the odometer travel as uninterpreted strings,
 * while dates are DateTime values and flags are bools. The DataMember attributes fix each
 * element's wire name and its position, numbered 1 through 34. Any parsing of the string amounts,
 * and any rule between the deductible fields, belongs to the code that reads this record.
 */
namespace Garvidor.Soltarex.Contracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// This contract shares its Namespace with SoltarexTotalsPaint and SoltarexVehicle, so all three
    /// serialize into the same XML namespace, and clients match this type by the Name given here.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "SoltarexUpdatedCase")]
    public class SoltarexUpdatedCase
    {
        /// <summary>
        /// String members default to null, and because EmitDefaultValue is left at its default, a
        /// null Policy or Endorsment is still written, as a nil element rather than being left out.
        /// </summary>
        private string policy;

        private string endorsment;

        private string insuredName;

        private string insuredlastName;

        /// <summary>
        /// DateTime is not nullable here, so an omitted AccidentDate or other date member
        /// deserializes as DateTime.MinValue. Readers can only tell a missing date from a real one
        /// by comparing against that value.
        /// </summary>
        private DateTime accidentDate;

        private string accidentDescription;

        private string plate;

        /// <summary>
        /// SerialNumber and VIN are kept as separate strings, and nothing here relates one to the
        /// other.
        /// </summary>
        private string serialNumber;

        private string claimAdministrator;

        private string contactPhone;

        private string yearOfManufacture;

        /// <summary>
        /// EnteredDate, DeliveryPromiseDate and FirstContactDate are stored independently, and no
        /// order among them is enforced.
        /// </summary>
        private DateTime enteredDate;

        private DateTime deliveryPromiseDate;

        private DateTime firstContactDate;

        /// <summary>
        /// CaseType is a free string, and no set of allowed values is checked.
        /// </summary>
        private string caseType;

        private string commercialValue;

        private string afterVATdeductible;

        private string vIN;

        private string odometer;

        private string reference;

        private string insuredAmount;

        private string vehicleAdquisitionValue;

        private string location;

        private DateTime policyExpiryDate;

        private DateTime policyIssuedDate;

        private string wan;

        private string codeReference1;

        private string codeReference2;

        /// <summary>
        /// The deductible settings arrive in three members: DeducInPcnt and DeducInMinAmount as
        /// strings and IsDeducBefVatInPcntg as a bool. Nothing here links them or checks that the
        /// strings hold numbers.
        /// </summary>
        private string deducInPcnt;

        private bool isDeducBefVatInPcntg;

        private string deducInMinAmount;

        private bool isVIP;

        /// <summary>
        /// The field isPolicyNenewal backs the IsPolicyRenewal property. Only the Name in the
        /// DataMember attribute appears on the wire, so the field can be renamed freely but that
        /// Name must stay as it is.
        /// </summary>
        private bool isPolicyNenewal;

        private string deprecValue;

        #region Propiedades

        /// <summary>
        /// Order starts at 1 in this contract, and the serializer writes elements in Order
        /// sequence. Inserting a member in the middle means renumbering the ones after it, which
        /// changes the sequence clients expect.
        /// </summary>
        [DataMember(Name = "Policy", 
            IsRequired = false, Order = 1)]
        public string Policy
        {
            get
            {
                return this.policy;
            }

            set
            {
                this.policy = value;
            }
        }

        /// <summary>
        /// Deserialization matches each Name string exactly and case-sensitively. Spellings such as
        /// "Endorsment", "InsuredlastName" and "VehicleAdquisitionValue" must therefore be kept as
        /// written for existing clients to keep matching.
        /// </summary>
        [DataMember(Name = "Endorsment",
            IsRequired = false, Order = 2)]
        public string Endorsment
        {
            get
            {
                return this.endorsment;
            }

            set
            {
                this.endorsment = value;
            }
        }

        [DataMember(Name = "InsuredName",  
            IsRequired = false, Order = 3)]
        public string InsuredName
        {
            get
            {
                return this.insuredName;
            }

            set
            {
                this.insuredName = value;
            }
        }

        [DataMember(Name = "InsuredlastName",
            IsRequired = false, Order = 4)]
        public string InsuredlastName
        {
            get
            {
                return this.insuredlastName;
            }

            set
            {
                this.insuredlastName = value;
            }
        }

        [DataMember(Name = "AccidentDate",
            IsRequired = false, Order = 5)]
        public DateTime AccidentDate
        {
            get
            {
                return this.accidentDate;
            }
            
            set
            {
                this.accidentDate = value;
            }
        }

        [DataMember(Name = "AccidentDescription",
            IsRequired = false, Order = 6)]
        public string AccidentDescription
        {
            get
            {
                return this.accidentDescription;
            }

            set
            {
                this.accidentDescription = value;
            }
        }

        [DataMember(Name = "Plate", 
            IsRequired = false, Order = 7)]
        public string Plate
        {
            get
            {
                return this.plate;
            }
            
            set
            {
                this.plate = value;
            }
        }

        [DataMember(Name = "SerialNumber", 
            IsRequired = false, Order = 8)]
        public string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                this.serialNumber = value;
            }
        }

        [DataMember(Name = "ClaimAdministrator", 
            IsRequired = false, Order = 9)]
        public string ClaimAdministrator
        {
            get
            {
                return this.claimAdministrator;
            }

            set
            {
                this.claimAdministrator = value;
            }
        }

        [DataMember(Name = "ContactPhone", 
            IsRequired = false, Order = 10)]
        public string ContactPhone
        {
            get
            {
                return this.contactPhone;
            }

            set
            {
                this.contactPhone = value;
            }
        }

        [DataMember(Name = "YearOfManufacture", 
            IsRequired = false, Order = 11)]
        public string YearOfManufacture
        {
            get
            {
                return this.yearOfManufacture;
            }

            set
            {
                this.yearOfManufacture = value;
            }
        }

        /// <summary>
        /// The serializer writes a DateTime according to its Kind: with an offset for Local, with a
        /// Z for Utc, and with neither for Unspecified. Senders should set the Kind they intend
        /// before filling these dates.
        /// </summary>
        [DataMember(Name = "EnteredDate", 
            IsRequired = false, Order = 12)]
        public DateTime EnteredDate
        {
            get
            {
                return this.enteredDate;
            }

            set
            {
                this.enteredDate = value;
            }
        }

        [DataMember(Name = "DeliveryPromiseDate",
            IsRequired = false, Order = 13)]
        public DateTime DeliveryPromiseDate
        {
            get
            {
                return this.deliveryPromiseDate;
            }

            set
            {
                this.deliveryPromiseDate = value;
            }
        }

        [DataMember(Name = "FirstContactDate",
            IsRequired = false, Order = 14)]
        public DateTime FirstContactDate
        {
            get
            {
                return this.firstContactDate;
            }

            set
            {
                this.firstContactDate = value;
            }
        }

        [DataMember(Name = "CaseType",
            IsRequired = false, Order = 15)]
        public string CaseType
        {
            get
            {
                return this.caseType;
            }

            set
            {
                this.caseType = value;
            }
        }

        /// <summary>
        /// CommercialValue, InsuredAmount, VehicleAdquisitionValue and DeprecValue are strings, so
        /// the number format, including the decimal separator, is whatever the sender wrote. No
        /// culture conversion happens here.
        /// </summary>
        [DataMember(Name = "CommercialValue",
            IsRequired = false, Order = 16)]
        public string CommercialValue
        {
            get
            {
                return this.commercialValue;
            }

            set
            {
                this.commercialValue = value;
            }
        }

        /// <summary>
        /// AfterVATdeductible is a string separate from the deductible members further down, and
        /// nothing here keeps them consistent.
        /// </summary>
        [DataMember(Name = "AfterVATdeductible", 
            IsRequired = false, Order = 17)]
        public string AfterVATdeductible
        {
            get
            {
                return this.afterVATdeductible;
            }

            set
            {
                this.afterVATdeductible = value;
            }
        }

        [DataMember(Name = "VIN", 
            IsRequired = false, Order = 18)]
        public string VIN
        {
            get
            {
                return this.vIN;
            }

            set
            {
                this.vIN = value;
            }
        }

        /// <summary>
        /// Odometer is a string, so non-numeric or empty readings pass through unchanged.
        /// </summary>
        [DataMember(Name = "Odometer",
            IsRequired = false, Order = 19)]
        public string Odometer
        {
            get
            {
                return this.odometer;
            }

            set
            {
                this.odometer = value;
            }
        }

        [DataMember(Name = "Reference", 
            IsRequired = false, Order = 20)]
        public string Reference
        {
            get
            {
                return this.reference;
            }

            set
            {
                this.reference = value;
            }
        }

        [DataMember(Name = "InsuredAmount", 
            IsRequired = false, Order = 21)]
        public string InsuredAmount
        {
            get
            {
                return this.insuredAmount;
            }

            set
            {
                this.insuredAmount = value;
            }
        }

        [DataMember(Name = "VehicleAdquisitionValue", 
            IsRequired = false, Order = 22)]
        public string VehicleAdquisitionValue
        {
            get
            {
                return this.vehicleAdquisitionValue;
            }

            set
            {
                this.vehicleAdquisitionValue = value;
            }
        }

        [DataMember(Name = "Location", 
            IsRequired = false, Order = 23)]
        public string Location
        {
            get
            {
                return this.location;
            }

            set
            {
                this.location = value;
            }
        }

        /// <summary>
        /// PolicyExpiryDate and PolicyIssuedDate are stored as given, with no check that the issue
        /// date comes before the expiry date.
        /// </summary>
        [DataMember(Name = "PolicyExpiryDate", 
            IsRequired = false, Order = 24)]
        public DateTime PolicyExpiryDate
        {
            get
            {
                return this.policyExpiryDate;
            }

            set
            {
                this.policyExpiryDate = value;
            }
        }

        [DataMember(Name = "PolicyIssuedDate", 
            IsRequired = false, Order = 25)]
        public DateTime PolicyIssuedDate
        {
            get
            {
                return this.policyIssuedDate;
            }

            set
            {
                this.policyIssuedDate = value;
            }
        }

        /// <summary>
        /// WAN, CodeReference1 and CodeReference2 are opaque strings passed through untouched.
        /// </summary>
        [DataMember(Name = "WAN",
            IsRequired = false, Order = 26)]
        public string WAN
        {
            get
            {
                return this.wan;
            }

            set
            {
                this.wan = value;
            }
        }

        [DataMember(Name = "CodeReference1", 
            IsRequired = false, Order = 27)]
        public string CodeReference1
        {
            get
            {
                return this.codeReference1;
            }

            set
            {
                this.codeReference1 = value;
            }
        }

        [DataMember(Name = "CodeReference2", 
            IsRequired = false, Order = 28)]
        public string CodeReference2
        {
            get
            {
                return this.codeReference2;
            }

            set
            {
                this.codeReference2 = value;
            }
        }

        [DataMember(Name = "DeducInPcnt", 
            IsRequired = false, Order = 29)]
        public string DeducInPcnt
        {
            get
            {
                return this.deducInPcnt;
            }

            set
            {
                this.deducInPcnt = value;
            }
        }

        [DataMember(Name = "IsDeducBefVatInPcntg", 
            IsRequired = false, Order = 30)]
        public bool IsDeducBefVatInPcntg
        {
            get
            {
                return this.isDeducBefVatInPcntg;
            }

            set
            {
                this.isDeducBefVatInPcntg = value;
            }
        }

        [DataMember(Name = "DeducInMinAmount", 
            IsRequired = false, Order = 31)]
        public string DeducInMinAmount
        {
            get
            {
                return this.deducInMinAmount;
            }

            set
            {
                this.deducInMinAmount = value;
            }
        }

        /// <summary>
        /// IsVIP and IsPolicyRenewal default to false, so a message that leaves them out reads
        /// exactly like one that sends false.
        /// </summary>
        [DataMember(Name = "IsVIP", 
            IsRequired = false, Order = 32)]
        public bool IsVIP
        {
            get
            {
                return this.isVIP;
            }

            set
            {
                this.isVIP = value;
            }
        }

        [DataMember(Name = "IsPolicyRenewal", 
            IsRequired = false, Order = 33)]
        public bool IsPolicyRenewal
        {
            get
            {
                return this.isPolicyNenewal;
            }

            set
            {
                this.isPolicyNenewal = value;
            }
        }

        /// <summary>
        /// DeprecValue holds the last Order, 34, so a member added after it should use 35 to leave
        /// the existing sequence unchanged.
        /// </summary>
        [DataMember(Name = "DeprecValue",
            IsRequired = false, Order = 34)]
        public string DeprecValue
        {
            get
            {
                return this.deprecValue;
            }

            set
            {
                this.deprecValue = value;
            }
        }
        #endregion
    }
}
