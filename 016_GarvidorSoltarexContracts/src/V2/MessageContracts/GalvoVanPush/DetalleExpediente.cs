/*
 * Root of the pushed record detail. It gathers general data, vehicle data and calculation options
 * as single objects; paint, labour and part operations, plus optional and equipment codes, as
 * lists; and paint and overall totals.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Garvidor.Soltarex.Contracts.V2.DataContracts;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "DetalleExpediente")]
    public class DetalleExpediente
    {
        [DataMember(Name = "DatosGenerales")]
        public DatosGenerales DatosGenerales { get; set; }
        [DataMember(Name = "DatosVehiculo")]
        public DatosVehiculo DatosVehiculo { get; set; }
        [DataMember(Name = "OpcionesCalculo")]
        public OpcionesCalculo OpcionesCalculo { get; set; }
        /// <summary>
        /// The list members are plain properties with no initialiser, so a receiver should expect
        /// null, not an empty list, when the sender omits a list.
        /// </summary>
        [DataMember(Name = "OperacionesPintura")]
        public List<OperacionPintura> OperacionesPintura { get; set; }
        [DataMember(Name = "OperacionesManoObra")]
        public List<OperacionManoObra> OperacionesManoObra { get; set; }
        [DataMember(Name = "Piezas")]
        public List<Pieza> Piezas { get; set; }
        [DataMember(Name = "CodigosOpcionales")]
        public List<CodigosOpcional> CodigosOpcionales { get; set; }
        [DataMember(Name = "CodigosEquipo")]
        public List<CodigoEquipo> CodigosEquipo { get; set; }
        [DataMember(Name = "TotalesPintura")]
        public TotalesPintura TotalesPintura { get; set; }
        [DataMember(Name = "Totales")]
        public Totales Totales { get; set; }
    }
}
