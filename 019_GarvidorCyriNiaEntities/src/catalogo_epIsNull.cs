/*
 * Reports, for one record held in an AttributeHashtable, whether each listed attribute currently
 * has a null value. The IsNullHelper base receives the table in the constructor. Each getter looks
 * up its own key in the inherited m_Attributes and compares the entry's Value with null. Reads are
 * independent and uncached, so checks can be made in any order and each reflects the value at that
 * moment.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class catalogo_epIsNull : IsNullHelper
    {
        /// <summary>
        /// Empty body: the table is handed straight to IsNullHelper, and this class keeps no fields
        /// of its own.
        /// </summary>
        public catalogo_epIsNull (AttributeHashtable attributes) : base(attributes)  { }

        /// <summary>
        /// All keys here are lower case except the three Dcabina/Dcent ones, and each literal
        /// repeats its property name exactly.
        /// </summary>
        public bool aire_acondicionado { get { return m_Attributes["aire_acondicionado"].Value == null;} }
        public bool ano { get { return m_Attributes["ano"].Value == null;} }
        public bool arreglo { get { return m_Attributes["arreglo"].Value == null;} }
        public bool asiento_operador { get { return m_Attributes["asiento_operador"].Value == null;} }
        public bool bastidor { get { return m_Attributes["bastidor"].Value == null;} }
        public bool cabina { get { return m_Attributes["cabina"].Value == null;} }
        public bool clase { get { return m_Attributes["clase"].Value == null;} }
        public bool cofre { get { return m_Attributes["cofre"].Value == null;} }
        public bool complemento { get { return m_Attributes["complemento"].Value == null;} }
        public bool cristales { get { return m_Attributes["cristales"].Value == null;} }
        /// <summary>
        /// These mixed-case keys must keep their exact capitalisation in the literal, since the
        /// string, not the property name, is what gets looked up.
        /// </summary>
        public bool DcabinaACentroEjeTrasero { get { return m_Attributes["DcabinaACentroEjeTrasero"].Value == null;} }
        public bool DcabinaFinalEjeTrasero { get { return m_Attributes["DcabinaFinalEjeTrasero"].Value == null;} }
        public bool DcentEjeTrasAFinChasis { get { return m_Attributes["DcentEjeTrasAFinChasis"].Value == null;} }
        public bool defensa { get { return m_Attributes["defensa"].Value == null;} }
        public bool direccion { get { return m_Attributes["direccion"].Value == null;} }
        /// <summary>
        /// Returns false for any non-null value, including zero, so a stored zero is not reported
        /// as null.
        /// </summary>
        public bool dist_entre_ejes { get { return m_Attributes["dist_entre_ejes"].Value == null;} }
        public bool dormitorio { get { return m_Attributes["dormitorio"].Value == null;} }
        public bool eje_delantero { get { return m_Attributes["eje_delantero"].Value == null;} }
        public bool eje_trasero { get { return m_Attributes["eje_trasero"].Value == null;} }
        public bool embrague { get { return m_Attributes["embrague"].Value == null;} }
        public bool espejos { get { return m_Attributes["espejos"].Value == null;} }
        public bool faros { get { return m_Attributes["faros"].Value == null;} }
        public bool flecha_cardan { get { return m_Attributes["flecha_cardan"].Value == null;} }
        public bool frenos_auxiliares { get { return m_Attributes["frenos_auxiliares"].Value == null;} }
        /// <summary>
        /// id_ano and ano are distinct keys tested separately, as are id_clase/clase,
        /// id_marca/marca, id_modelo/modelo and id_version/version; one of a pair can be null while
        /// the other is set.
        /// </summary>
        public bool id_ano { get { return m_Attributes["id_ano"].Value == null;} }
        public bool id_clase { get { return m_Attributes["id_clase"].Value == null;} }
        /// <summary>
        /// id_ep is also a key in e_pIsNull; the two classes check it independently against their
        /// own tables.
        /// </summary>
        public bool id_ep { get { return m_Attributes["id_ep"].Value == null;} }
        public bool id_marca { get { return m_Attributes["id_marca"].Value == null;} }
        public bool id_modelo { get { return m_Attributes["id_modelo"].Value == null;} }
        public bool id_version { get { return m_Attributes["id_version"].Value == null;} }
        public bool largo_total { get { return m_Attributes["largo_total"].Value == null;} }
        public bool llantas { get { return m_Attributes["llantas"].Value == null;} }
        public bool marca { get { return m_Attributes["marca"].Value == null;} }
        public bool modelo { get { return m_Attributes["modelo"].Value == null;} }
        public bool motor { get { return m_Attributes["motor"].Value == null;} }
        /// <summary>
        /// Like every getter here, this only reports whether the Value is null and does not look at
        /// what the stored value is.
        /// </summary>
        public bool peso_bruto_vehicular { get { return m_Attributes["peso_bruto_vehicular"].Value == null;} }
        public bool potencia { get { return m_Attributes["potencia"].Value == null;} }
        public bool quinta_rueda { get { return m_Attributes["quinta_rueda"].Value == null;} }
        public bool rines { get { return m_Attributes["rines"].Value == null;} }
        public bool sistema_combustible { get { return m_Attributes["sistema_combustible"].Value == null;} }
        public bool sistema_electrico { get { return m_Attributes["sistema_electrico"].Value == null;} }
        public bool sistema_entretenimiento { get { return m_Attributes["sistema_entretenimiento"].Value == null;} }
        public bool sistema_escape { get { return m_Attributes["sistema_escape"].Value == null;} }
        public bool sistema_frenos { get { return m_Attributes["sistema_frenos"].Value == null;} }
        public bool suspension_cabina { get { return m_Attributes["suspension_cabina"].Value == null;} }
        public bool suspension_delantera { get { return m_Attributes["suspension_delantera"].Value == null;} }
        public bool suspension_trasera { get { return m_Attributes["suspension_trasera"].Value == null;} }
        public bool tipo_combustible { get { return m_Attributes["tipo_combustible"].Value == null;} }
        public bool tipo_vehiculo { get { return m_Attributes["tipo_vehiculo"].Value == null;} }
        public bool torque { get { return m_Attributes["torque"].Value == null;} }
        public bool transmision { get { return m_Attributes["transmision"].Value == null;} }
        /// <summary>
        /// version is the last check in the list. Adding an attribute means adding a property whose
        /// literal matches the new key.
        /// </summary>
        public bool version { get { return m_Attributes["version"].Value == null;} }
    }
}
