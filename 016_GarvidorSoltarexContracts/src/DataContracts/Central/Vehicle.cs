/*
 * Describes the vehicle nested in DistributionDetail, with members serialized in Order 0 through
 * 8.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.Central
{
    [Serializable]
    [DataContract]
    public class Vehicle
    {
        #region Data Members

        [DataMember(Order = 0)]
        public string ManufacturerName { get; set; }
        [DataMember(Order = 1)]
        public string ManufacturerCode { get; set; }
        [DataMember(Order = 2)]
        public string Description { get; set; }
        [DataMember(Order = 3)]
        public string LicensePlate { get; set; }
        [DataMember(Order = 4)]
        public string VIN { get; set; }
        /// <summary>
        /// Year is a plain int, so it is always sent and reads back as 0 when absent.
        /// </summary>
        [DataMember(Order = 5)]
        public int Year { get; set; }
        [DataMember(Order = 6)]
        public string Color { get; set; }
        [DataMember(Order = 7)]
        public string FuelType { get; set; }
        /// <summary>
        /// NumberOfDoors is int?, so unlike Year it can be sent as nil and read back as null when
        /// unknown.
        /// </summary>
        [DataMember(Order = 8)]
        public int? NumberOfDoors { get; set; }

        #endregion
    }
}
