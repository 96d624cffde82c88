/*
 * Calculation settings nested in DetalleExpediente: anticorrosion, labour and visual-alignment
 * time units, base times with and without paint, the paint type and the price-list date.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "OpcionesCalculo")]
    public class OpcionesCalculo
    {
        [DataMember(Name = "UTProteccionAnticorrosion1")]
        public int UTProteccionAnticorrosion1 { get; set; }
        [DataMember(Name = "UTProteccionAnticorrosion2")]
        public int UTProteccionAnticorrosion2 { get; set; }
        /// <summary>
        /// The five UTManoObra members are double, unlike the int time-unit members around them, so
        /// only these accept fractional values; changing a member's type changes its wire format
        /// for both sides.
        /// </summary>
        [DataMember(Name = "UTManoObra1")]
        public double UTManoObra1 { get; set; }
        [DataMember(Name = "UTManoObra2")]
        public double UTManoObra2 { get; set; }
        [DataMember(Name = "UTManoObra3")]
        public double UTManoObra3 { get; set; }
        [DataMember(Name = "UTManoObra4")]
        public double UTManoObra4 { get; set; }
        [DataMember(Name = "UTManoObra5")]
        public double UTManoObra5 { get; set; }
        [DataMember(Name = "UTAlineacionVisual")]
        public int UTAlineacionVisual { get; set; }
        [DataMember(Name = "TiempoBaseNoPintura")]
        public int TiempoBaseNoPintura { get; set; }
        [DataMember(Name = "TiempoBasePintura")]
        public int TiempoBasePintura { get; set; }
        [DataMember(Name = "TipoPintura")]
        public string TipoPintura { get; set; }
        /// <summary>
        /// Non-nullable, so an absent price-list date reads as default(DateTime).
        /// </summary>
        [DataMember(Name = "FechaListaPrecios")]
        public DateTime FechaListaPrecios { get; set; }
    }
}
