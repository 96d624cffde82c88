/*
 * Gathers ten optional string keys that identify an assessment or bound a query, serialized in
 * Order 0 to 9; a caller fills only the keys it has, and the rest arrive as null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAssessmentDataKeyInfo")]
    public class SoltarexAssessmentDataKeyInfo
    {
        string assessmentNumber;
        [DataMember(Name = "AssessmentNumber", IsRequired = false, Order = 0)]
        public string AssessmentNumber
        {
            get { return assessmentNumber; }
            set { assessmentNumber = value; }
        }

        string claimReferenceNumber;
        [DataMember(Name = "ClaimReferenceNumber", IsRequired = false, Order = 1)]
        public string ClaimReferenceNumber
        {
            get { return claimReferenceNumber; }
            set { claimReferenceNumber = value; }
        }

        string plate;
        [DataMember(Name = "Plate", IsRequired = false, Order = 2)]
        public string Plate
        {
            get { return plate; }
            set { plate = value; }
        }

        string vin;
        [DataMember(Name = "VIN", IsRequired = false, Order = 3)]
        public string VIN
        {
            get { return vin; }
            set { vin = value; }
        }

        /// <summary>
        /// VIN2 is a separate slot with no tie to VIN in this type, so both, one or neither may be
        /// set.
        /// </summary>
        string vin2;
        [DataMember(Name = "VIN2", IsRequired = false, Order = 4)]
        public string VIN2
        {
            get { return vin2; }
            set { vin2 = value; }
        }

        string eventCode;
        [DataMember(Name = "EventCode", IsRequired = false, Order = 5)]
        public string EventCode
        {
            get { return eventCode; }
            set { eventCode = value; }
        }

        /// <summary>
        /// WAN sits at Order 6, between EventCode and IniDate; DataContractSerializer does not read
        /// elements that arrive out of this order into their members.
        /// </summary>
        string wAN;
        [DataMember(Name = "WAN", IsRequired = false, Order = 6)]
        public string WAN
        {
            get { return wAN; }
            set { wAN = value; }
        }


        /// <summary>
        /// IniDate and FinDate are plain strings, so deserialization checks no date format:
        /// "2010-09-01" and "01/09/2010" both arrive unchanged, and any parsing happens wherever
        /// the values are read.
        /// </summary>
        string iniDate;
        [DataMember(Name = "IniDate", IsRequired = false, Order = 7)]
        public string IniDate
        {
            get { return iniDate; }
            set { iniDate = value; }
        }

        string finDate;
        [DataMember(Name = "FinDate", IsRequired = false, Order = 8)]
        public string FinDate
        {
            get { return finDate; }
            set { finDate = value; }
        }

        string transactionCode;
        [DataMember(Name = "TransactionCode", IsRequired = false, Order = 9)]
        public string TransactionCode
        {
            get { return transactionCode; }
            set { transactionCode = value; }
        }
    }
}
