using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.BridgeLibrary
{
    /// <summary>
    /// Clase que ajusta un registro de un vehiculo
    /// </summary>
    [DataContract(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09", Name = "VehicleDamageModel")]
    public class VehicleDamageModel
    {
        /// <summary>
        /// VehicleDamageId
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string VehicleDamageId { get; set; }

        /// <summary>
        /// Placa del Carro
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string Plate { get; set; }

        /// <summary>
        /// Assesstment Number
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public string AssesstmentNumber { get; set; }

        /// <summary>
        /// BodyAmount: Monto de Hojalateria y Pintura
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? BodyAmount { get; set; }

        /// <summary>
        /// LaborAmount: Monto de Mano de Obra
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? LaborAmount { get; set; }

        /// <summary>
        /// PaintAmount: Monto de Pintura
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? PaintAmount { get; set; }

        /// <summary>
        /// MechanicAmount: Monto de Mecanica
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? MechanicAmount { get; set; }

        /// <summary>
        /// PaintTimeBaseAmount: Base de tiempo de Pintura
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? PaintTimeBaseAmount { get; set; }

        /// <summary>
        /// RepairEstimateAmount: Monto de Estimacion
        /// </summary>
        [DataMember(IsRequired = false, Order = 0)]
        public decimal? RepairEstimateAmount { get; set; }
    }
}
