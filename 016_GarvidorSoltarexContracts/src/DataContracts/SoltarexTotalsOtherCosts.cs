/*
 * Carries the extra cost lines of an estimate as one WCF data contract: underbody treatment,
 * anti-corrosion treatment, the franchise amount and several surcharges. Every value, money
 * amounts included, is a string that the properties store and return unchanged, so this type does
 * no parsing, formatting or arithmetic. Senders set the properties and DataContractSerializer
 * writes them in the order given by each DataMember. An element missing on receipt leaves its
 * property null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Name = @"SoltarexTotalsOtherCosts", Namespace = @"http://services.example/soltarexMS/services/2010/09")]
    public class SoltarexTotalsOtherCosts
    {
        /// <summary>
        /// The four underbody values are independent: nothing here requires the total to equal the
        /// amount plus the fixed amount.
        /// </summary>
        private string underBodyTreatmentUt;
        private string underBodyTreatmentAmount;
        private string underBodyTreatmentFixedAmount;
        private string underBodyTreatmentTotalAmount;

        private string antiCorrosionTreatmentUT;
        private string antiCorrosionTreatmentAmount;
        private string antiCorrosionTreatmentFixedAmount;
        private string antiCorrosionTreatmentTotalAmount;

        private string franchiseAmount;
        private string userSpareParts;
        private string partsIncrement;
        private string otherMaterial;
        private string labourAdditionalAmount;

        /// <summary>
        /// Order 0 to 12 sets the element sequence: underbody first, then anti-corrosion, then the
        /// remaining costs. IsRequired false lets a sender omit any element.
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentUt", Order = 0, IsRequired = false)]
        public string UnderBodyTreatmentUt
        {
            set
            {
                underBodyTreatmentUt = value;
            }
            get
            {
                return underBodyTreatmentUt;
            }
        }
        [DataMember(Name = "UnderBodyTreatmentAmount", Order = 1, IsRequired = false)]
        public string UnderBodyTreatmentAmount
        {
            set
            {
                underBodyTreatmentAmount = value;
            }
            get
            {
                return underBodyTreatmentAmount;
            }
        }
        [DataMember(Name = "UnderBodyTreatmentFixedAmount", Order = 2, IsRequired = false)]
        public string UnderBodyTreatmentFixedAmount
        {
            set
            {
                underBodyTreatmentFixedAmount = value;
            }
            get
            {
                return underBodyTreatmentFixedAmount;
            }
        }
        /// <summary>
        /// Held as text, so a sender can pass an amount of "120.00" and a fixed amount of "30.00"
        /// and still send a total of "0" or an empty string; this type never checks or recomputes
        /// it.
        /// </summary>
        [DataMember(Name = "UnderBodyTreatmentTotalAmount", Order = 3, IsRequired = false)]
        public string UnderBodyTreatmentTotalAmount
        {
            set
            {
                underBodyTreatmentTotalAmount = value;
            }
            get
            {
                return underBodyTreatmentTotalAmount;
            }
        }

        /// <summary>
        /// The field and wire name end in a capital UT, unlike UnderBodyTreatmentUt; the serializer
        /// matches names case-sensitively, so each must be sent exactly as written.
        /// </summary>
        [DataMember(Name = "AntiCorrosionTreatmentUT", Order = 4, IsRequired = false)]
        public string AntiCorrosionTreatmentUT
        {
            set
            {
                antiCorrosionTreatmentUT = value;
            }
            get
            {
                return antiCorrosionTreatmentUT;
            }
        }
        [DataMember(Name = "AntiCorrosionTreatmentAmount", Order = 5, IsRequired = false)]
        public string AntiCorrosionTreatmentAmount
        {
            set
            {
                antiCorrosionTreatmentAmount = value;
            }
            get
            {
                return antiCorrosionTreatmentAmount;
            }
        }
        [DataMember(Name = "AntiCorrosionTreatmentFixedAmount", Order = 6, IsRequired = false)]
        public string AntiCorrosionTreatmentFixedAmount
        {
            set
            {
                antiCorrosionTreatmentFixedAmount = value;
            }
            get
            {
                return antiCorrosionTreatmentFixedAmount;
            }
        }
        [DataMember(Name = "AntiCorrosionTreatmentTotalAmount", Order = 7, IsRequired = false)]
        public string AntiCorrosionTreatmentTotalAmount
        {
            set
            {
                antiCorrosionTreatmentTotalAmount = value;
            }
            get
            {
                return antiCorrosionTreatmentTotalAmount;
            }
        }

        /// <summary>
        /// Because amounts are strings, an empty value, a null and "0" are three different things
        /// on the wire. Callers that parse them must handle all three, and parsing follows the
        /// reader's current culture unless a culture is given.
        /// </summary>
        [DataMember(Name = "FranchiseAmount", Order = 8, IsRequired = false)]
        public string FranchiseAmount
        {
            set
            {
                franchiseAmount = value;
            }
            get
            {
                return franchiseAmount;
            }
        }

        /// <summary>
        /// UserSpareParts, PartsIncrement and OtherMaterial are likewise plain strings stored
        /// without conversion.
        /// </summary>
        [DataMember(Name = "UserSpareParts", Order = 9, IsRequired = false)]
        public string UserSpareParts
        {
            set
            {
                userSpareParts = value;
            }
            get
            {
                return userSpareParts;
            }
        }

        [DataMember(Name = "PartsIncrement", Order = 10, IsRequired = false)]
        public string PartsIncrement
        {
            set
            {
                partsIncrement = value;
            }
            get
            {
                return partsIncrement;
            }
        }

        [DataMember(Name = "OtherMaterial", Order = 11, IsRequired = false)]
        public string OtherMaterial
        {
            set
            {
                otherMaterial = value;
            }
            get
            {
                return otherMaterial;
            }
        }
        /// <summary>
        /// Last element in the sequence; a new member should take Order 13 or higher so that
        /// existing elements keep their place.
        /// </summary>
        [DataMember(Name = "LabourAdditionalAmount", Order = 12, IsRequired = false)]
        public string LabourAdditionalAmount
        {
            set
            {
                labourAdditionalAmount = value;
            }
            get
            {
                return labourAdditionalAmount;
            }
        }
    }
}
