/*
 * Carries the full record for one distribution, returned by GetDistributionDetailResponse and
 * keyed by the same DistributionGuid that DistributionHeader holds. It mixes auto-properties and
 * public fields, which the serializer handles alike once marked [DataMember], and it nests
 * Insurer, Bodyshop, Vehicle, Insured, ThirdParty, Expert and an array of Part.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class DistributionDetail
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string DistributionGuid { get; set; }
        [DataMember(Order = 1)]
        public string WAN { get; set; }
        [DataMember(Order = 2)]
        public string AssessmentNumber { get; set; }
        [DataMember(Order = 3)]
        public string CaseNumber { get; set; }
        [DataMember(Order = 4)]
        public string Policy { get; set; }
        [DataMember(Order = 5)]
        public string ClaimNumber;
        /// <summary>
        /// ClaimDate, InspectionDate and VehicleValue are value types, so they are always emitted;
        /// an unset date goes out as DateTime.MinValue and an unset amount as 0.
        /// </summary>
        [DataMember(Order = 6)]
        public DateTime ClaimDate;
        [DataMember(Order = 7)]
        public DateTime InspectionDate;
        [DataMember(Order = 8)]
        public decimal VehicleValue;
        [DataMember(Order = 9)]
        public Insurer Insurer { get; set; }
        [DataMember(Order = 10)]
        public Bodyshop Bodyshop { get; set; }
        [DataMember(Order = 11)]
        public Vehicle Vehicle { get; set; }
        [DataMember(Order = 12)]
        public Insured Insured { get; set; }
        [DataMember(Order = 13)]
        public ThirdParty ThirdParty { get; set; }
        /// <summary>
        /// Parts may be empty, or null when its element is absent.
        /// </summary>
        [DataMember(Order = 14)]
        public Part[] Parts { get; set; }
        [DataMember(Order = 15)]
        public Expert Expert { get; set; }

        #endregion
    }
}
