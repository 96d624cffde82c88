/*
 * Holds identification, location and contact data for a repair shop nested in DistributionDetail.
 * Members are serialized by their explicit Order values 0 through 10, so a new member should take
 * the next free Order to keep existing element positions.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class Bodyshop
    {
        #region Data Members

        /// <summary>
        /// Every member is a string, so any of them may arrive null when its element is absent.
        /// </summary>
        [DataMember(Order = 0)]
        public string RFC { get; set; }
        [DataMember(Order = 1)]
        public string IntegrationCode { get; set; }
        [DataMember(Order = 2)]
        public string Name { get; set; }
        [DataMember(Order = 3)]
        public string Neighborhood { get; set; }
        [DataMember(Order = 4)]
        public string City { get; set; }
        [DataMember(Order = 5)]
        public string ZipCode { get; set; }
        [DataMember(Order = 6)]
        public string StateCode { get; set; }
        [DataMember(Order = 7)]
        public string StateName { get; set; }
        [DataMember(Order = 8)]
        public string Email { get; set; }
        [DataMember(Order = 9)]
        public string BusinessPhone { get; set; }
        [DataMember(Order = 10)]
        public string ContactName { get; set; }

        #endregion
    }
}
