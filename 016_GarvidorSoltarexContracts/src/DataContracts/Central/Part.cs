/*
 * Describes one entry of DistributionDetail.Parts using public fields. StatusCode and PriceCap are
 * value types, so they are always serialized and read back as 0 when absent, and nothing here
 * defines what the StatusCode values mean.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class Part
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string PartSerialNumber;
        [DataMember(Order = 1)]
        public string PartNumber;
        [DataMember(Order = 2)]
        public string SGN;
        [DataMember(Order = 3)]
        public int StatusCode;
        [DataMember(Order = 4)]
        public string Description;
        [DataMember(Order = 5)]
        public decimal PriceCap;
        
        #endregion
    }
}
