using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que representa un vehiculo
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "VehicleModel")]
    public class VehicleModel
    {
        /// <summary>
        /// Key Unico del Modelo
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public int VehicleId { get; set; }

        /// <summary>
        /// Placa de identificacion del carro
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Plate { get; set; }

        /// <summary>
        /// Manufacturer: Marca o fabricante del automovil
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Manufacturer { get; set; }

        /// <summary>
        /// SerialNumber: Número de serie
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Year: Año
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Year { get; set; }

        /// <summary>
        /// VIN
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string VIN { get; set; }

        /// <summary>
        /// Model: Modelo del auto
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Model { get; set; }

        /// <summary>
        /// Version: Versión del Auto
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Version { get; set; }

        /// <summary>
        /// Odometer: Odometro -Kilometraje
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public long? Odometer { get; set; }

        /// <summary>
        /// SerialEngine: Número de Serie del Motor
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string SerialEngine { get; set; }

        /// <summary>
        /// EngyneType: Tipo de Motor
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string EngyneType { get; set; }

        /// <summary>
        /// GearBox: Tipo de caja de cambios
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string GearBox { get; set; }

        /// <summary>
        /// BuyAmount: Valor compra
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? BuyAmount { get; set; }

        /// <summary>
        /// SalvageValue: Valor de rescate
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? SalvageValue { get; set; }

        /// <summary>
        /// ComercialValue: Valor comercial
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? ComercialValue { get; set; }

        /// <summary>
        /// VehicleValueAdcquisition: Valor de adquisicion
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? VehicleValueAdcquisition { get; set; }

        /// <summary>
        /// GeneralConditions: Condiciones Generales
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string GeneralConditions { get; set; }

        /// <summary>
        /// Policy: Poliza
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Policy { get; set; }
    }
}
