/*
 * Vehicle description nested in DetalleExpediente, with manufacturer and version codes alongside
 * the manufacturer, model and version text.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts.GalvoVanPush
{
    [DataContract(Name = "DatosVehiculo")]
    public class DatosVehiculo
    {
        [DataMember(Name = "CodigoFabricante")]
        public string CodigoFabricante { get; set; }
        [DataMember(Name = "CodigoVersion")]
        public string CodigoVersion { get; set; }
        [DataMember(Name = "Fabricante")]
        public string Fabricante { get; set; }
        [DataMember(Name = "Modelo")]
        public string Modelo { get; set; }
        /// <summary>
        /// The attribute fixes the wire name Version, so renaming the property leaves the message
        /// unchanged.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version { get; set; }
    }
}
