/*
 * Defines the wire shape of a new case record sent to the service, serialized by the
 * DataContractSerializer under the shared 2010/09 namespace. Each property is a plain field-backed
 * accessor with no validation, so the only rules it imposes are which elements must be present and
 * the order they appear in. Dates are DateTime values, and amounts, year and identifiers all
 * travel as text.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.DataContracts
{
    /// <summary>
    /// The contract name and namespace together identify this type on the wire, so renaming the
    /// class or changing the namespace breaks clients built against the current schema.
    /// </summary>
    [DataContract(Namespace = "http://garvidor.example/soltarex/services/2010/09")]
    public class ExpedienteNuevo
    {
        string valuacion;
        /// <summary>
        /// Required members make deserialization throw a SerializationException when their element
        /// is absent. A present but nil string element still passes and leaves the property null.
        /// </summary>
        [DataMember(IsRequired = true, Order = 0)]
        public string Valuacion { 
            get { return valuacion; } 
            set { valuacion = value; } 
        }

        string poliza;
        /// <summary>
        /// Order values set the element sequence on the wire. The serializer reads members in
        /// ascending order, so renumbering changes the schema existing senders follow.
        /// </summary>
        [DataMember(IsRequired = true, Order = 1)]
        public string Poliza 
        { 
            get { return poliza; } 
            set { poliza = value; } 
        }

        string endoso;
        /// <summary>
        /// Optional strings that are left out come back as null rather than empty.
        /// </summary>
        [DataMember(IsRequired = false, Order = 2)]
        public string Endoso 
        { 
            get { return endoso; } 
            set { endoso = value; } 
        }

        string nombreAsegurado;
        [DataMember(IsRequired = false, Order = 3)]
        public string NombreAsegurado 
        {
            get { return nombreAsegurado; } 
            set { nombreAsegurado = value; } 
        }

        string apellidoAsegurado;
        [DataMember(IsRequired = false, Order = 4)]
        public string ApellidoAsegurado 
        { 
            get { return apellidoAsegurado; } 
            set { apellidoAsegurado = value; } 
        }

        DateTime fechaSiniestro;
        /// <summary>
        /// A DateTime cannot be nil, so this required date must arrive as a parseable date element
        /// or the whole message fails to deserialize.
        /// </summary>
        [DataMember(IsRequired = true, Order = 5)]
        public DateTime FechaSiniestro
        { 
            get { return fechaSiniestro; } 
            set { fechaSiniestro = value; } 
        }

        string descripcionSiniestro;
        [DataMember(IsRequired = false, Order = 6)]
        public string DescripcionSiniestro 
        { 
            get { return descripcionSiniestro; } 
            set { descripcionSiniestro = value; } 
        }

        string placas;
        [DataMember(IsRequired = false, Order = 7)]
        public string Placas 
        { 
            get { return placas; } 
            set { placas = value; } 
        }

        string marca;
        [DataMember(IsRequired = false, Order = 8)]
        public string Marca 
        { 
            get { return marca; } 
            set { marca = value; } 
        }

        string numeroSerie;
        [DataMember(IsRequired = false, Order = 9)]
        public string NumeroSerie 
        { 
            get { return numeroSerie; } 
            set { numeroSerie = value; } 
        }

        string tramitador;
        [DataMember(IsRequired = false, Order = 10)]
        public string Tramitador 
        { 
            get { return tramitador; } 
            set { tramitador = value; } 
        }

        string telefonoContacto;
        [DataMember(IsRequired = false, Order = 11)]
        public string TelefonoContacto 
        { 
            get { return telefonoContacto; } 
            set { telefonoContacto = value; } 
        }

        string anioFabricacion;
        /// <summary>
        /// The year is carried as text, so nothing here checks that it is numeric or within any
        /// range.
        /// </summary>
        [DataMember(IsRequired = false, Order = 12)]
        public string AnioFabricacion 
        { 
            get { return anioFabricacion; } 
            set { anioFabricacion = value; } 
        }

        DateTime fechaIngreso;
        /// <summary>
        /// Optional dates that are absent keep default(DateTime), 0001-01-01T00:00:00, which cannot
        /// be told apart from a sent value of that date. Because default values are still emitted,
        /// an unset date also goes out as that value when serializing.
        /// </summary>
        [DataMember(IsRequired = false, Order = 13)]
        public DateTime FechaIngreso 
        { 
            get { return fechaIngreso; } 
            set { fechaIngreso = value; } 
        }

        DateTime fechaPromesaEntrega;
        [DataMember(IsRequired = false, Order = 14)]
        public DateTime FechaPromesaEntrega 
        { 
            get { return fechaPromesaEntrega; } 
            set { fechaPromesaEntrega = value; } 
        }

        DateTime fechaPrimerContacto;
        [DataMember(IsRequired = false, Order = 15)]
        public DateTime FechaPrimerContacto 
        { 
            get { return fechaPrimerContacto; } 
            set { fechaPrimerContacto = value; } 
        }

        string tipoExpediente;
        [DataMember(IsRequired = false, Order = 16)]
        public string TipoExpediente 
        { 
            get { return tipoExpediente; } 
            set { tipoExpediente = value; } 
        }

        string numeroExpediente;
        /// <summary>
        /// Required despite sitting between optional members. Order 17 fixes where it must appear,
        /// so it has to follow TipoExpediente and precede ValorComercial in the message.
        /// </summary>
        [DataMember(IsRequired = true, Order = 17)]
        public string NumeroExpediente 
        { 
            get { return numeroExpediente; } 
            set { numeroExpediente = value; } 
        }

        string valorComercial;
        /// <summary>
        /// Amounts stay as strings, so decimal separators, currency format and tax handling are
        /// left entirely to whoever reads them.
        /// </summary>
        [DataMember(IsRequired = false, Order = 18)]
        public string ValorComercial 
        { 
            get { return valorComercial; } 
            set { valorComercial = value; } 
        }

        string deducibleDespuesIVA;
        [DataMember(IsRequired = false, Order = 19)]
        public string DeducibleDespuesIVA 
        { 
            get { return deducibleDespuesIVA; } 
            set { deducibleDespuesIVA = value; } 
        }

        string vin;
        /// <summary>
        /// Kept independently of NumeroSerie at order 9. The class does not compare the two, so
        /// they may differ or one may be empty.
        /// </summary>
        [DataMember(IsRequired = true, Order = 20)]
        public string VIN { 
            get { return vin; } 
            set { vin = value; } 
        }

        string companiaAsignada;
        /// <summary>
        /// Assignment to a company and user is mandatory, so a message lacking either element is
        /// rejected before reaching any service code.
        /// </summary>
        [DataMember(IsRequired = true, Order = 21)]
        public string CompaniaAsignada { 
            get { return companiaAsignada; } 
            set { companiaAsignada = value; } 
        }

        string usuarioAsignado;
        [DataMember(IsRequired = true, Order = 22)]
        public string UsuarioAsignado { 
            get { return usuarioAsignado; } 
            set { usuarioAsignado = value; } 
        }

        string localidad;
        [DataMember(IsRequired = false, Order = 23)]
        public string Localidad { 
            get { return localidad; } 
            set { localidad = value; } 
        }

        DateTime fechaVigenciaPoliza;
        /// <summary>
        /// Policy dates follow the same default-value rule as the other optional DateTime members.
        /// </summary>
        [DataMember(IsRequired = false, Order = 24)]
        public DateTime FechaVigenciaPoliza 
        { 
            get { return fechaVigenciaPoliza; } 
            set { fechaVigenciaPoliza = value; } 
        }

        DateTime fechaEmisionPoliza;
        [DataMember(IsRequired = false, Order = 25)]
        public DateTime FechaEmisionPoliza 
        { 
            get { return fechaEmisionPoliza; } 
            set { fechaEmisionPoliza = value; } 
        }
    }
}
