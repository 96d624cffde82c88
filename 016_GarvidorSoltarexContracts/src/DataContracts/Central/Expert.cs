/*
 * Identifies the expert attached to a DistributionDetail by RFC and name; its Order values start
 * at 1, which only sets their relative order.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class Expert
    {
        #region Data Members

        [DataMember(Order = 1)]
        public string RFC { get; set; }
        [DataMember(Order = 2)]
        public string Name { get; set; }

        #endregion
    }
}
