/*
 * Describes the data sent to open a new claim file: identifiers, policy data, insured name,
 * incident and vehicle details, contact and scheduling dates, and the company and user it is
 * assigned to. Seven members are marked required: Valuacion, Poliza, FechaSiniestro,
 * NumeroExpediente, VIN, CompaniaAsignada and UsuarioAsignado. An incoming message that lacks any
 * of them fails deserialization, while the other members fall back to their CLR defaults. Members
 * are ordered 0 through 25, and the serializer matches elements in that order.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    /// <summary>
    /// The explicit Name and namespace decouple the wire contract from the C# names, and this
    /// contract shares its namespace with most of the appraisal contracts.
    /// </summary>
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "ExpedienteNuevo")]
    public class ExpedienteNuevo
    {
        /// <summary>
        /// Required, so a missing element makes deserialization throw. A null string still passes,
        /// because it is written and read as a nil element.
        /// </summary>
        [DataMember(
            Name = "Valuacion",
            IsRequired = true,
            Order = 0
        )]
        public string Valuacion { get; set; }

        [DataMember(
            Name = "Poliza",
            IsRequired = true,
            Order = 1
        )]
        public string Poliza { get; set; }

        [DataMember(
            Name = "Endoso",
            IsRequired = false,
            Order = 2
        )]
        public string Endoso { get; set; }

        [DataMember(
            Name = "NombreAsegurado",
            IsRequired = false,
            Order = 3
        )]
        public string NombreAsegurado { get; set; }

        [DataMember(
            Name = "ApellidoAsegurado",
            IsRequired = false,
            Order = 4
        )]
        public string ApellidoAsegurado { get; set; }

        /// <summary>
        /// A required, non-nullable DateTime is always written, so an unset value goes out as
        /// DateTime.MinValue instead of being left out.
        /// </summary>
        [DataMember(
            Name = "FechaSiniestro",
            IsRequired = true,
            Order = 5
        )]
        public DateTime FechaSiniestro { get; set; }

        [DataMember(
            Name = "DescripcionSiniestro",
            IsRequired = false,
            Order = 6
        )]
        public string DescripcionSiniestro { get; set; }

        [DataMember(
            Name = "Placas",
            IsRequired = false,
            Order = 7
        )]
        public string Placas { get; set; }

        [DataMember(
            Name = "Marca",
            IsRequired = false,
            Order = 8
        )]
        public string Marca { get; set; }

        [DataMember(
            Name = "NumeroSerie",
            IsRequired = false,
            Order = 9
        )]
        public string NumeroSerie { get; set; }

        [DataMember(
            Name = "Tramitador",
            IsRequired = false,
            Order = 10
        )]
        public string Tramitador { get; set; }

        [DataMember(
            Name = "TelefonoContacto",
            IsRequired = false,
            Order = 11
        )]
        public string TelefonoContacto { get; set; }

        [DataMember(
            Name = "AnioFabricacion",
            IsRequired = false,
            Order = 12
        )]
        public string AnioFabricacion { get; set; }
        /// <summary>
        /// The optional DateTime members FechaIngreso, FechaPromesaEntrega, FechaPrimerContacto,
        /// FechaVigenciaPoliza and FechaEmisionPoliza are always emitted because they are not
        /// nullable. When one is absent on input it reads as DateTime.MinValue, which cannot be
        /// told apart from a minimum date that was actually sent.
        /// </summary>
        [DataMember(
            Name = "FechaIngreso",
            IsRequired = false,
            Order = 13
        )]
        public DateTime FechaIngreso { get; set; }
        [DataMember(
            Name = "FechaPromesaEntrega",
            IsRequired = false,
            Order = 14
        )]
        public DateTime FechaPromesaEntrega { get; set; }
        [DataMember(
            Name = "FechaPrimerContacto",
            IsRequired = false,
            Order = 15
        )]
        public DateTime FechaPrimerContacto { get; set; }

        [DataMember(
            Name = "TipoExpediente",
            IsRequired = false,
            Order = 16
        )]
        public string TipoExpediente { get; set; }

        [DataMember(
            Name = "NumeroExpediente",
            IsRequired = true,
            Order = 17
        )]
        public string NumeroExpediente { get; set; }

        /// <summary>
        /// Amounts such as this one and DeducibleDespuesIVA travel as text, so the serializer
        /// neither parses nor formats them, and an absent element reads as null, not zero.
        /// </summary>
        [DataMember(
            Name = "ValorComercial",
            IsRequired = false,
            Order = 18
        )]
        public string ValorComercial { get; set; }

        [DataMember(
            Name = "DeducibleDespuesIVA",
            IsRequired = false,
            Order = 19
        )]
        public string DeducibleDespuesIVA { get; set; }

        /// <summary>
        /// VIN, CompaniaAsignada and UsuarioAsignado are all required and sit last, at Order 20 to
        /// 22, so in the XML they follow every optional member before them.
        /// </summary>
        [DataMember(
            Name = "VIN",
            IsRequired = true,
            Order = 20
        )]
        public string VIN{ get; set; }
        [DataMember(
            Name = "CompaniaAsignada",
            IsRequired = true,
            Order = 21
        )]
        public string CompaniaAsignada { get; set; }
        [DataMember(
            Name = "UsuarioAsignado",
            IsRequired = true,
            Order = 22
        )]
        public string UsuarioAsignado { get; set; }
        [DataMember(
            Name = "Localidad",
            IsRequired = false,
            Order = 23
        )]
        public string Localidad { get; set; }
        [DataMember(
            Name = "FechaVigenciaPoliza",
            IsRequired = false,
            Order = 24
        )]
        public DateTime FechaVigenciaPoliza { get; set; }
        [DataMember(
            Name = "FechaEmisionPoliza",
            IsRequired = false,
            Order = 25
        )]
        public DateTime FechaEmisionPoliza { get; set; }
         
    }
}
