/*
 * Summarizes one distribution in the array that GetDistributionResponse returns, using the same
 * first three members and Order values as DistributionDetail; its DistributionGuid is the value
 * that GetDistributionDetailRequest takes.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class DistributionHeader
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string DistributionGuid { get; set; }
        [DataMember(Order = 1)]
        public string WAN { get; set; }
        [DataMember(Order = 2)]
        public string AssessmentNumber { get; set; }

        #endregion
    }
}
