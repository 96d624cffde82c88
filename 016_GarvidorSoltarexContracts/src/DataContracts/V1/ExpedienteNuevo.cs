/*
 * Describes a new case as a data contract: policy, insured, accident, vehicle and assignment
 * details, with dates as DateTime and amounts as strings. DataContractSerializer writes the 26
 * members in Order 0 to 25. Seven members are marked IsRequired, so deserializing a message that
 * lacks any of their elements throws a SerializationException. Any other missing element simply
 * leaves its field at the default. No setter validates or links one member to another; every rule
 * here comes from the attributes.
 */
using System;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// This contract shares its namespace with ExpedienteDetalle and the other Spanish-named
    /// contracts, while the Soltarex contracts use a separate one.
    /// </summary>
    [DataContract(Namespace = "http://claims.example/valuation/services/2010/09",
                  Name = "ExpedienteNuevo")]
    public class ExpedienteNuevo
    {
        /// <summary>
        /// The null initializers apply only to instances built in code, because
        /// DataContractSerializer creates objects without running field initializers; the string
        /// starts null either way.
        /// </summary>
        private string valuacion = null;
        private string poliza = null;
        private string endoso = null;
        private string nombreAsegurado = null;
        private string apellidoAsegurado = null;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue; since EmitDefaultValue is left true, an
        /// unset date is still written as that value rather than omitted.
        /// </summary>
        private DateTime fechaSiniestro;
        private string descripcionSiniestro = null;
        private string placas = null;
        private string marca = null;
        private string numeroSerie = null;
        private string tramitador = null;
        private string telefonoContacto = null;
        private string anioFabricacion = null;
        private DateTime fechaIngreso;
        private DateTime fechaPromesaEntrega;
        private DateTime fechaPrimerContacto;
        private string tipoExpediente = null;
        private string numeroExpediente = null;
        private string valorComercial = null;
        private string deducibleDespuesIVA = null;
        private string vin = null;
        private string companiaAsignada = null;
        private string usuarioAsignado = null;
        private string localidad = null;
        private DateTime fechaVigenciaPoliza;
        private DateTime fechaEmisionPoliza;

        /// <summary>
        /// IsRequired only checks that the element is present when reading. A null string is
        /// written as a nil element and still counts as present on the other side.
        /// </summary>
        [DataMemberAttribute(Name = "Valuacion", IsRequired = true, Order = 0)]
        public string Valuacion
        {
            get { return this.valuacion; }
            set { this.valuacion = value; }
        }

        [DataMemberAttribute(Name = "Poliza", IsRequired = true, Order = 1)]
        public string Poliza
        {
            get { return this.poliza; }
            set { this.poliza = value; }
        }

        [DataMemberAttribute(Name = "Endoso", IsRequired = false, Order = 2)]
        public string Endoso
        {
            get { return this.endoso; }
            set { this.endoso = value; }
        }

        [DataMemberAttribute(Name = "NombreAsegurado", IsRequired = false, Order = 3)]
        public string NombreAsegurado
        {
            get { return this.nombreAsegurado; }
            set { this.nombreAsegurado = value; }
        }

        [DataMemberAttribute(Name = "ApellidoAsegurado", IsRequired = false, Order = 4)]
        public string ApellidoAsegurado
        {
            get { return this.apellidoAsegurado; }
            set { this.apellidoAsegurado = value; }
        }

        /// <summary>
        /// Required as a DateTime: the element must be present and parse as an XML date-time, or
        /// reading fails. On write, an unset value goes out as DateTime.MinValue and passes the
        /// check.
        /// </summary>
        [DataMemberAttribute(Name = "FechaSiniestro", IsRequired = true, Order = 5)]
        public DateTime FechaSiniestro
        {
            get { return this.fechaSiniestro; }
            set { this.fechaSiniestro = value; }
        }

        [DataMemberAttribute(Name = "DescripcionSiniestro", IsRequired = false, Order = 6)]
        public string DescripcionSiniestro
        {
            get { return this.descripcionSiniestro; }
            set { this.descripcionSiniestro = value; }
        }

        [DataMemberAttribute(Name = "Placas", IsRequired = false, Order = 7)]
        public string Placas
        {
            get { return this.placas; }
            set { this.placas = value; }
        }

        [DataMemberAttribute(Name = "Marca", IsRequired = false, Order = 8)]
        public string Marca
        {
            get { return this.marca; }
            set { this.marca = value; }
        }

        [DataMemberAttribute(Name = "NumeroSerie", IsRequired = false, Order = 9)]
        public string NumeroSerie
        {
            get { return this.numeroSerie; }
            set { this.numeroSerie = value; }
        }

        [DataMemberAttribute(Name = "Tramitador", IsRequired = false, Order = 10)]
        public string Tramitador
        {
            get { return this.tramitador; }
            set { this.tramitador = value; }
        }

        [DataMemberAttribute(Name = "TelefonoContacto", IsRequired = false, Order = 11)]
        public string TelefonoContacto
        {
            get { return this.telefonoContacto; }
            set { this.telefonoContacto = value; }
        }

        [DataMemberAttribute(Name = "AnioFabricacion", IsRequired = false, Order = 12)]
        public string AnioFabricacion
        {
            get { return this.anioFabricacion; }
            set { this.anioFabricacion = value; }
        }

        /// <summary>
        /// FechaIngreso, FechaPromesaEntrega and FechaPrimerContacto are optional. When absent they
        /// read back as DateTime.MinValue, which a caller cannot tell apart from a sent minimum
        /// value.
        /// </summary>
        [DataMemberAttribute(Name = "FechaIngreso", IsRequired = false, Order = 13)]
        public DateTime FechaIngreso
        {
            get { return this.fechaIngreso; }
            set { this.fechaIngreso = value; }
        }

        [DataMemberAttribute(Name = "FechaPromesaEntrega", IsRequired = false, Order = 14)]
        public DateTime FechaPromesaEntrega
        {
            get { return this.fechaPromesaEntrega; }
            set { this.fechaPromesaEntrega = value; }
        }

        [DataMemberAttribute(Name = "FechaPrimerContacto", IsRequired = false, Order = 15)]
        public DateTime FechaPrimerContacto
        {
            get { return this.fechaPrimerContacto; }
            set { this.fechaPrimerContacto = value; }
        }

        [DataMemberAttribute(Name = "TipoExpediente", IsRequired = false, Order = 16)]
        public string TipoExpediente
        {
            get { return this.tipoExpediente; }
            set { this.tipoExpediente = value; }
        }

        /// <summary>
        /// Required like Valuacion and Poliza. Order 17 places its element between TipoExpediente
        /// and ValorComercial, and the serializer expects that sequence on read, so an element out
        /// of place is treated as missing.
        /// </summary>
        [DataMemberAttribute(Name = "NumeroExpediente", IsRequired = true, Order = 17)]
        public string NumeroExpediente
        {
            get { return this.numeroExpediente; }
            set { this.numeroExpediente = value; }
        }

        /// <summary>
        /// ValorComercial and DeducibleDespuesIVA are strings, so no number format or culture is
        /// applied here; the same deductible name also appears in Deducibles.
        /// </summary>
        [DataMemberAttribute(Name = "ValorComercial", IsRequired = false, Order = 18)]
        public string ValorComercial
        {
            get { return this.valorComercial; }
            set { this.valorComercial = value; }
        }

        [DataMemberAttribute(Name = "DeducibleDespuesIVA", IsRequired = false, Order = 19)]
        public string DeducibleDespuesIVA
        {
            get { return this.deducibleDespuesIVA; }
            set { this.deducibleDespuesIVA = value; }
        }

        /// <summary>
        /// VIN, CompaniaAsignada and UsuarioAsignado complete the required set; together with the
        /// earlier four, that makes seven elements a reader cannot do without.
        /// </summary>
        [DataMemberAttribute(Name = "VIN", IsRequired = true, Order = 20)]
        public string VIN
        {
            get { return this.vin; }
            set { this.vin = value; }
        }

        [DataMemberAttribute(Name = "CompaniaAsignada", IsRequired = true, Order = 21)]
        public string CompaniaAsignada
        {
            get { return this.companiaAsignada; }
            set { this.companiaAsignada = value; }
        }

        [DataMemberAttribute(Name = "UsuarioAsignado", IsRequired = true, Order = 22)]
        public string UsuarioAsignado
        {
            get { return this.usuarioAsignado; }
            set { this.usuarioAsignado = value; }
        }

        [DataMemberAttribute(Name = "Localidad", IsRequired = false, Order = 23)]
        public string Localidad
        {
            get { return this.localidad; }
            set { this.localidad = value; }
        }

        /// <summary>
        /// The two policy dates are optional and, like the other unset DateTime members, fall back
        /// to DateTime.MinValue.
        /// </summary>
        [DataMemberAttribute(Name = "FechaVigenciaPoliza", IsRequired = false, Order = 24)]
        public DateTime FechaVigenciaPoliza
        {
            get { return this.fechaVigenciaPoliza; }
            set { this.fechaVigenciaPoliza = value; }
        }

        [DataMemberAttribute(Name = "FechaEmisionPoliza", IsRequired = false, Order = 25)]
        public DateTime FechaEmisionPoliza
        {
            get { return this.fechaEmisionPoliza; }
            set { this.fechaEmisionPoliza = value; }
        }

    }
}
