/*
 * Holds one catalogo_ep record as plain fields marked [Serializable], so the record can be
 * serialized apart from its entity. The constructor that takes a catalogo_ep reads each column,
 * but only when that column's IsNull flag is false. CopyBack writes every field back onto a
 * catalogo_ep without looking at any flag. A field whose source column was flagged null keeps its
 * default: null for strings and 0 for id_ep. CopyBack then writes that default to the target. The
 * properties only read and write the backing fields.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
/// <summary>
/// Runtime serialization driven by this attribute writes the private m_ fields, not the properties,
/// so the fields below are the serialized content of a record.
/// </summary>
[Serializable()]
	public class catalogo_epDataObject
	{
        #region Public Properties

        /// <summary>
        /// Identity of the record. It stays Guid.Empty until it is set here or copied from an
        /// entity, and both the copy constructor and CopyBack carry it across.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The initializer gives the same value Guid already defaults to. An instance built with
        /// the parameterless constructor therefore reports Guid.Empty as its OBID.
        /// </summary>
        private Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Every string field starts as null. It stays null when the copy constructor finds the
        /// matching IsNull flag set on the source, so null here can mean "column was null" or
        /// "never assigned".
        /// </summary>
        private string m_aire_acondicionado;
        private string m_ano;
        private string m_arreglo;
        private string m_asiento_operador;
        private string m_bastidor;
        private string m_cabina;
        private string m_clase;
        private string m_cofre;
        private string m_complemento;
        private string m_cristales;
        private string m_DcabinaACentroEjeTrasero;
        private string m_DcabinaFinalEjeTrasero;
        private string m_DcentEjeTrasAFinChasis;
        private string m_defensa;
        private string m_direccion;
        private string m_dist_entre_ejes;
        private string m_dormitorio;
        private string m_eje_delantero;
        private string m_eje_trasero;
        private string m_embrague;
        private string m_espejos;
        private string m_faros;
        private string m_flecha_cardan;
        private string m_frenos_auxiliares;
        private string m_id_ano;
        private string m_id_clase;
        /// <summary>
        /// id_ep is the only int column in this class, while the other id_ fields are strings.
        /// Because an int cannot hold null, a source whose id_ep is flagged null leaves this field
        /// at 0, and 0 cannot be told apart from a stored 0.
        /// </summary>
        private int m_id_ep;
        private string m_id_marca;
        private string m_id_modelo;
        private string m_id_version;
        private string m_largo_total;
        private string m_llantas;
        private string m_marca;
        private string m_modelo;
        private string m_motor;
        private string m_peso_bruto_vehicular;
        private string m_potencia;
        private string m_quinta_rueda;
        private string m_rines;
        private string m_sistema_combustible;
        private string m_sistema_electrico;
        private string m_sistema_entretenimiento;
        private string m_sistema_escape;
        private string m_sistema_frenos;
        private string m_suspension_cabina;
        private string m_suspension_delantera;
        private string m_suspension_trasera;
        private string m_tipo_combustible;
        private string m_tipo_vehiculo;
        private string m_torque;
        private string m_transmision;
        private string m_version;

        #endregion

        #region Constructors

        /// <summary>
        /// Fills the fields from a catalogo_ep. A null copyFrom throws NullReferenceException on
        /// the first statement, before any field is set. Each column after OBID is read only when
        /// its IsNull flag is false, so flagged columns keep the defaults described on the fields.
        /// </summary>
        public catalogo_epDataObject(global::Garvidor.CyriNia.Entities.catalogo_ep copyFrom)
        {
			// OBID is copied with no IsNull check, so the identity is taken even when every other
			// column is null.
			m_OBID = copyFrom.OBID; 
            // Worked case: if copyFrom.IsNull.id_ep is true, the assignment is skipped and m_id_ep
            // stays 0. If the flag is false and copyFrom.id_ep is 42, m_id_ep becomes 42.
            if(!copyFrom.IsNull.id_ep) m_id_ep = copyFrom.id_ep;
            // The string id_ columns follow the same guard. A flagged column leaves the field null
            // rather than an empty string.
            if(!copyFrom.IsNull.id_clase) m_id_clase = copyFrom.id_clase;
            if(!copyFrom.IsNull.id_marca) m_id_marca = copyFrom.id_marca;
            if(!copyFrom.IsNull.id_modelo) m_id_modelo = copyFrom.id_modelo;
            if(!copyFrom.IsNull.id_version) m_id_version = copyFrom.id_version;
            if(!copyFrom.IsNull.id_ano) m_id_ano = copyFrom.id_ano;
            if(!copyFrom.IsNull.marca) m_marca = copyFrom.marca;
            if(!copyFrom.IsNull.ano) m_ano = copyFrom.ano;
            if(!copyFrom.IsNull.modelo) m_modelo = copyFrom.modelo;
            if(!copyFrom.IsNull.clase) m_clase = copyFrom.clase;
            // The assignments run in a different order from the field declarations. Each one
            // touches only its own field, so reordering them changes nothing.
            if(!copyFrom.IsNull.tipo_vehiculo) m_tipo_vehiculo = copyFrom.tipo_vehiculo;
            if(!copyFrom.IsNull.arreglo) m_arreglo = copyFrom.arreglo;
            if(!copyFrom.IsNull.cabina) m_cabina = copyFrom.cabina;
            if(!copyFrom.IsNull.dormitorio) m_dormitorio = copyFrom.dormitorio;
            if(!copyFrom.IsNull.version) m_version = copyFrom.version;
            if(!copyFrom.IsNull.motor) m_motor = copyFrom.motor;
            if(!copyFrom.IsNull.potencia) m_potencia = copyFrom.potencia;
            if(!copyFrom.IsNull.torque) m_torque = copyFrom.torque;
            if(!copyFrom.IsNull.transmision) m_transmision = copyFrom.transmision;
            if(!copyFrom.IsNull.embrague) m_embrague = copyFrom.embrague;
            if(!copyFrom.IsNull.suspension_delantera) m_suspension_delantera = copyFrom.suspension_delantera;
            if(!copyFrom.IsNull.suspension_trasera) m_suspension_trasera = copyFrom.suspension_trasera;
            if(!copyFrom.IsNull.eje_delantero) m_eje_delantero = copyFrom.eje_delantero;
            if(!copyFrom.IsNull.eje_trasero) m_eje_trasero = copyFrom.eje_trasero;
            if(!copyFrom.IsNull.quinta_rueda) m_quinta_rueda = copyFrom.quinta_rueda;
            if(!copyFrom.IsNull.sistema_frenos) m_sistema_frenos = copyFrom.sistema_frenos;
            if(!copyFrom.IsNull.rines) m_rines = copyFrom.rines;
            if(!copyFrom.IsNull.llantas) m_llantas = copyFrom.llantas;
            // Strings in .NET are immutable, so sharing the source's string instances here cannot
            // let later edits to one object show up in the other.
            if(!copyFrom.IsNull.bastidor) m_bastidor = copyFrom.bastidor;
            if(!copyFrom.IsNull.flecha_cardan) m_flecha_cardan = copyFrom.flecha_cardan;
            if(!copyFrom.IsNull.direccion) m_direccion = copyFrom.direccion;
            if(!copyFrom.IsNull.tipo_combustible) m_tipo_combustible = copyFrom.tipo_combustible;
            if(!copyFrom.IsNull.sistema_combustible) m_sistema_combustible = copyFrom.sistema_combustible;
            if(!copyFrom.IsNull.sistema_escape) m_sistema_escape = copyFrom.sistema_escape;
            if(!copyFrom.IsNull.frenos_auxiliares) m_frenos_auxiliares = copyFrom.frenos_auxiliares;
            if(!copyFrom.IsNull.sistema_electrico) m_sistema_electrico = copyFrom.sistema_electrico;
            if(!copyFrom.IsNull.defensa) m_defensa = copyFrom.defensa;
            if(!copyFrom.IsNull.cofre) m_cofre = copyFrom.cofre;
            if(!copyFrom.IsNull.espejos) m_espejos = copyFrom.espejos;
            if(!copyFrom.IsNull.asiento_operador) m_asiento_operador = copyFrom.asiento_operador;
            if(!copyFrom.IsNull.suspension_cabina) m_suspension_cabina = copyFrom.suspension_cabina;
            if(!copyFrom.IsNull.sistema_entretenimiento) m_sistema_entretenimiento = copyFrom.sistema_entretenimiento;
            if(!copyFrom.IsNull.aire_acondicionado) m_aire_acondicionado = copyFrom.aire_acondicionado;
            if(!copyFrom.IsNull.cristales) m_cristales = copyFrom.cristales;
            if(!copyFrom.IsNull.faros) m_faros = copyFrom.faros;
            if(!copyFrom.IsNull.complemento) m_complemento = copyFrom.complemento;
            if(!copyFrom.IsNull.peso_bruto_vehicular) m_peso_bruto_vehicular = copyFrom.peso_bruto_vehicular;
            if(!copyFrom.IsNull.dist_entre_ejes) m_dist_entre_ejes = copyFrom.dist_entre_ejes;
            if(!copyFrom.IsNull.largo_total) m_largo_total = copyFrom.largo_total;
            if(!copyFrom.IsNull.DcabinaACentroEjeTrasero) m_DcabinaACentroEjeTrasero = copyFrom.DcabinaACentroEjeTrasero;
            if(!copyFrom.IsNull.DcabinaFinalEjeTrasero) m_DcabinaFinalEjeTrasero = copyFrom.DcabinaFinalEjeTrasero;
            // A column added to the class needs a guarded line here and a matching line in
            // CopyBack. Without both, its value is dropped in one direction of the round trip.
            if(!copyFrom.IsNull.DcentEjeTrasAFinChasis) m_DcentEjeTrasAFinChasis = copyFrom.DcentEjeTrasAFinChasis;

        }
		/// <summary>
		/// Leaves every field at its default: OBID Guid.Empty, strings null, id_ep 0. Callers then
		/// fill it through the properties.
		/// </summary>
		public catalogo_epDataObject()  
		{ }

        #endregion

        #region Methods

        /// <summary>
        /// Writes every field onto copyTo without checking anything, including fields still null or
        /// 0. A record built from a source with null columns therefore writes null (or 0 for id_ep)
        /// back for those columns. A null copyTo throws NullReferenceException on the first line,
        /// before anything is written.
        /// </summary>
        public void CopyBack(global::Garvidor.CyriNia.Entities.catalogo_ep copyTo)
        {
            // The identity is written through copyTo.OID.OBID, while the constructor reads it from
            // copyFrom.OBID. The two directions use different members of catalogo_ep for the same
            // value.
            copyTo.OID.OBID = m_OBID;
            // Unconditional. Following the earlier example, a source whose id_ep was flagged null
            // arrives back on copyTo as 0.
            copyTo.id_ep = m_id_ep;
            copyTo.id_clase = m_id_clase;
            copyTo.id_marca = m_id_marca;
            copyTo.id_modelo = m_id_modelo;
            copyTo.id_version = m_id_version;
            copyTo.id_ano = m_id_ano;
            // From here on, string columns are assigned as they stand. Null fields overwrite
            // whatever copyTo held before.
            copyTo.marca = m_marca;
            copyTo.ano = m_ano;
            copyTo.modelo = m_modelo;
            copyTo.clase = m_clase;
            copyTo.tipo_vehiculo = m_tipo_vehiculo;
            copyTo.arreglo = m_arreglo;
            copyTo.cabina = m_cabina;
            copyTo.dormitorio = m_dormitorio;
            copyTo.version = m_version;
            copyTo.motor = m_motor;
            copyTo.potencia = m_potencia;
            copyTo.torque = m_torque;
            copyTo.transmision = m_transmision;
            copyTo.embrague = m_embrague;
            copyTo.suspension_delantera = m_suspension_delantera;
            copyTo.suspension_trasera = m_suspension_trasera;
            copyTo.eje_delantero = m_eje_delantero;
            copyTo.eje_trasero = m_eje_trasero;
            copyTo.quinta_rueda = m_quinta_rueda;
            copyTo.sistema_frenos = m_sistema_frenos;
            copyTo.rines = m_rines;
            copyTo.llantas = m_llantas;
            copyTo.bastidor = m_bastidor;
            copyTo.flecha_cardan = m_flecha_cardan;
            copyTo.direccion = m_direccion;
            copyTo.tipo_combustible = m_tipo_combustible;
            copyTo.sistema_combustible = m_sistema_combustible;
            copyTo.sistema_escape = m_sistema_escape;
            copyTo.frenos_auxiliares = m_frenos_auxiliares;
            copyTo.sistema_electrico = m_sistema_electrico;
            copyTo.defensa = m_defensa;
            copyTo.cofre = m_cofre;
            copyTo.espejos = m_espejos;
            copyTo.asiento_operador = m_asiento_operador;
            copyTo.suspension_cabina = m_suspension_cabina;
            copyTo.sistema_entretenimiento = m_sistema_entretenimiento;
            copyTo.aire_acondicionado = m_aire_acondicionado;
            copyTo.cristales = m_cristales;
            copyTo.faros = m_faros;
            copyTo.complemento = m_complemento;
            copyTo.peso_bruto_vehicular = m_peso_bruto_vehicular;
            copyTo.dist_entre_ejes = m_dist_entre_ejes;
            copyTo.largo_total = m_largo_total;
            copyTo.DcabinaACentroEjeTrasero = m_DcabinaACentroEjeTrasero;
            copyTo.DcabinaFinalEjeTrasero = m_DcabinaFinalEjeTrasero;
            // This is the last column written. Any column missing from this list is left untouched
            // on copyTo.
            copyTo.DcentEjeTrasAFinChasis = m_DcentEjeTrasAFinChasis;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The properties below are plain pass-throughs to the fields. They do no validation,
        /// trimming or null checks, and a value set here reaches the entity only when CopyBack is
        /// called.
        /// </summary>
        public string aire_acondicionado
        {
            get { return m_aire_acondicionado; }
            set { m_aire_acondicionado = value; }
        }

        public string ano
        {
            get { return m_ano; }
            set { m_ano = value; }
        }

        public string arreglo
        {
            get { return m_arreglo; }
            set { m_arreglo = value; }
        }

        public string asiento_operador
        {
            get { return m_asiento_operador; }
            set { m_asiento_operador = value; }
        }

        public string bastidor
        {
            get { return m_bastidor; }
            set { m_bastidor = value; }
        }

        public string cabina
        {
            get { return m_cabina; }
            set { m_cabina = value; }
        }

        public string clase
        {
            get { return m_clase; }
            set { m_clase = value; }
        }

        public string cofre
        {
            get { return m_cofre; }
            set { m_cofre = value; }
        }

        public string complemento
        {
            get { return m_complemento; }
            set { m_complemento = value; }
        }

        public string cristales
        {
            get { return m_cristales; }
            set { m_cristales = value; }
        }

        /// <summary>
        /// Like the other string columns, this passes its value through unchanged. Any numeric
        /// meaning it may carry is not parsed or checked anywhere in this class.
        /// </summary>
        public string DcabinaACentroEjeTrasero
        {
            get { return m_DcabinaACentroEjeTrasero; }
            set { m_DcabinaACentroEjeTrasero = value; }
        }

        public string DcabinaFinalEjeTrasero
        {
            get { return m_DcabinaFinalEjeTrasero; }
            set { m_DcabinaFinalEjeTrasero = value; }
        }

        public string DcentEjeTrasAFinChasis
        {
            get { return m_DcentEjeTrasAFinChasis; }
            set { m_DcentEjeTrasAFinChasis = value; }
        }

        public string defensa
        {
            get { return m_defensa; }
            set { m_defensa = value; }
        }

        public string direccion
        {
            get { return m_direccion; }
            set { m_direccion = value; }
        }

        public string dist_entre_ejes
        {
            get { return m_dist_entre_ejes; }
            set { m_dist_entre_ejes = value; }
        }

        public string dormitorio
        {
            get { return m_dormitorio; }
            set { m_dormitorio = value; }
        }

        public string eje_delantero
        {
            get { return m_eje_delantero; }
            set { m_eje_delantero = value; }
        }

        public string eje_trasero
        {
            get { return m_eje_trasero; }
            set { m_eje_trasero = value; }
        }

        public string embrague
        {
            get { return m_embrague; }
            set { m_embrague = value; }
        }

        public string espejos
        {
            get { return m_espejos; }
            set { m_espejos = value; }
        }

        public string faros
        {
            get { return m_faros; }
            set { m_faros = value; }
        }

        public string flecha_cardan
        {
            get { return m_flecha_cardan; }
            set { m_flecha_cardan = value; }
        }

        public string frenos_auxiliares
        {
            get { return m_frenos_auxiliares; }
            set { m_frenos_auxiliares = value; }
        }

        /// <summary>
        /// The id_ano, id_clase, id_marca, id_modelo and id_version properties are strings. id_ep,
        /// below, is an int, so code that compares ids has to allow for the two types.
        /// </summary>
        public string id_ano
        {
            get { return m_id_ano; }
            set { m_id_ano = value; }
        }

        public string id_clase
        {
            get { return m_id_clase; }
            set { m_id_clase = value; }
        }

        /// <summary>
        /// Returns 0 both when the source id_ep was flagged null and when nothing has been assigned
        /// yet.
        /// </summary>
        public int id_ep
        {
            get { return m_id_ep; }
            set { m_id_ep = value; }
        }

        public string id_marca
        {
            get { return m_id_marca; }
            set { m_id_marca = value; }
        }

        public string id_modelo
        {
            get { return m_id_modelo; }
            set { m_id_modelo = value; }
        }

        public string id_version
        {
            get { return m_id_version; }
            set { m_id_version = value; }
        }

        public string largo_total
        {
            get { return m_largo_total; }
            set { m_largo_total = value; }
        }

        public string llantas
        {
            get { return m_llantas; }
            set { m_llantas = value; }
        }

        public string marca
        {
            get { return m_marca; }
            set { m_marca = value; }
        }

        public string modelo
        {
            get { return m_modelo; }
            set { m_modelo = value; }
        }

        public string motor
        {
            get { return m_motor; }
            set { m_motor = value; }
        }

        /// <summary>
        /// Stored and returned as text with no conversion. Any arithmetic on this value has to
        /// parse it first.
        /// </summary>
        public string peso_bruto_vehicular
        {
            get { return m_peso_bruto_vehicular; }
            set { m_peso_bruto_vehicular = value; }
        }

        public string potencia
        {
            get { return m_potencia; }
            set { m_potencia = value; }
        }

        public string quinta_rueda
        {
            get { return m_quinta_rueda; }
            set { m_quinta_rueda = value; }
        }

        public string rines
        {
            get { return m_rines; }
            set { m_rines = value; }
        }

        public string sistema_combustible
        {
            get { return m_sistema_combustible; }
            set { m_sistema_combustible = value; }
        }

        public string sistema_electrico
        {
            get { return m_sistema_electrico; }
            set { m_sistema_electrico = value; }
        }

        public string sistema_entretenimiento
        {
            get { return m_sistema_entretenimiento; }
            set { m_sistema_entretenimiento = value; }
        }

        public string sistema_escape
        {
            get { return m_sistema_escape; }
            set { m_sistema_escape = value; }
        }

        public string sistema_frenos
        {
            get { return m_sistema_frenos; }
            set { m_sistema_frenos = value; }
        }

        public string suspension_cabina
        {
            get { return m_suspension_cabina; }
            set { m_suspension_cabina = value; }
        }

        public string suspension_delantera
        {
            get { return m_suspension_delantera; }
            set { m_suspension_delantera = value; }
        }

        public string suspension_trasera
        {
            get { return m_suspension_trasera; }
            set { m_suspension_trasera = value; }
        }

        public string tipo_combustible
        {
            get { return m_tipo_combustible; }
            set { m_tipo_combustible = value; }
        }

        public string tipo_vehiculo
        {
            get { return m_tipo_vehiculo; }
            set { m_tipo_vehiculo = value; }
        }

        public string torque
        {
            get { return m_torque; }
            set { m_torque = value; }
        }

        public string transmision
        {
            get { return m_transmision; }
            set { m_transmision = value; }
        }

        /// <summary>
        /// The last property. Like the others, a value set here stays local until CopyBack writes
        /// it onto a catalogo_ep.
        /// </summary>
        public string version
        {
            get { return m_version; }
            set { m_version = value; }
        }


        #endregion
	}
}
