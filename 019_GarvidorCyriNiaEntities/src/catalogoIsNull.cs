/*
 * Answers, one attribute at a time, whether a record held in an AttributeHashtable currently has a
 * null value. The constructor passes the table to the IsNullHelper base. Every property getter
 * indexes the inherited m_Attributes with a fixed string key and returns true exactly when that
 * entry's Value is null. Nothing is cached: each read does the lookup again, so the answer follows
 * any later change to the entry's Value. The class is marked Serializable for .NET serialization.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class catalogoIsNull : IsNullHelper
    {
        /// <summary>
        /// The body is empty, so whatever setup happens is done by the IsNullHelper base
        /// constructor; this class adds no fields of its own.
        /// </summary>
        public catalogoIsNull (AttributeHashtable attributes) : base(attributes)  { }

        /// <summary>
        /// Key strings are literals written to match the property name. Renaming the property
        /// leaves the lookup key unchanged, so property and literal must be edited together if the
        /// attribute name changes.
        /// </summary>
        public bool AIRE_ACONDICIONADO { get { return m_Attributes["AIRE_ACONDICIONADO"].Value == null;} }
        /// <summary>
        /// True only when the value itself is null; a stored value such as 0 is not null and gives
        /// false.
        /// </summary>
        public bool ANO { get { return m_Attributes["ANO"].Value == null;} }
        public bool BOLSA_DE_AIRE { get { return m_Attributes["BOLSA_DE_AIRE"].Value == null;} }
        public bool CAMBIO_DE_LINEA { get { return m_Attributes["CAMBIO_DE_LINEA"].Value == null;} }
        public bool CLASE { get { return m_Attributes["CLASE"].Value == null;} }
        /// <summary>
        /// CLAVE and CLAVE_AMIS are separate keys, each tested on its own; one being null says
        /// nothing about the other.
        /// </summary>
        public bool CLAVE { get { return m_Attributes["CLAVE"].Value == null;} }
        public bool CLAVE_AMIS { get { return m_Attributes["CLAVE_AMIS"].Value == null;} }
        public bool CODIGO_EQUIPO { get { return m_Attributes["CODIGO_EQUIPO"].Value == null;} }
        public bool CODIGO_MODELO { get { return m_Attributes["CODIGO_MODELO"].Value == null;} }
        public bool COMBUSTIBLE { get { return m_Attributes["COMBUSTIBLE"].Value == null;} }
        public bool COMPLEMENTO { get { return m_Attributes["COMPLEMENTO"].Value == null;} }
        public bool EBC_VENTA { get { return m_Attributes["EBC_VENTA"].Value == null;} }
        public bool ELEVADORES_ELECTRICOS { get { return m_Attributes["ELEVADORES_ELECTRICOS"].Value == null;} }
        public bool ESPEJOS_LAT_ELECTRIC { get { return m_Attributes["ESPEJOS_LAT_ELECTRIC"].Value == null;} }
        public bool ESTEREO { get { return m_Attributes["ESTEREO"].Value == null;} }
        public bool FAMILIA { get { return m_Attributes["FAMILIA"].Value == null;} }
        public bool FRENOS_DEL { get { return m_Attributes["FRENOS_DEL"].Value == null;} }
        public bool FRENOS_TRA { get { return m_Attributes["FRENOS_TRA"].Value == null;} }
        /// <summary>
        /// The id_ keys are lower case while most keys in this class are upper case, so each
        /// literal's case must be kept exactly as written.
        /// </summary>
        public bool id_ano { get { return m_Attributes["id_ano"].Value == null;} }
        public bool id_catalogo { get { return m_Attributes["id_catalogo"].Value == null;} }
        public bool id_clase { get { return m_Attributes["id_clase"].Value == null;} }
        public bool id_marca { get { return m_Attributes["id_marca"].Value == null;} }
        public bool id_modelo { get { return m_Attributes["id_modelo"].Value == null;} }
        public bool id_version { get { return m_Attributes["id_version"].Value == null;} }
        public bool INTERIORES { get { return m_Attributes["INTERIORES"].Value == null;} }
        public bool MARCA { get { return m_Attributes["MARCA"].Value == null;} }
        public bool MODELO { get { return m_Attributes["MODELO"].Value == null;} }
        public bool MOTOR { get { return m_Attributes["MOTOR"].Value == null;} }
        public bool NEUMATICO { get { return m_Attributes["NEUMATICO"].Value == null;} }
        public bool NO_CILINDRO { get { return m_Attributes["NO_CILINDRO"].Value == null;} }
        /// <summary>
        /// noact is also lower case and goes through the same lookup and null test as every other
        /// key, with no special handling.
        /// </summary>
        public bool noact { get { return m_Attributes["noact"].Value == null;} }
        public bool P_LISTA { get { return m_Attributes["P_LISTA"].Value == null;} }
        public bool PASAJEROS { get { return m_Attributes["PASAJEROS"].Value == null;} }
        public bool POTENCIA { get { return m_Attributes["POTENCIA"].Value == null;} }
        public bool PUERTAS { get { return m_Attributes["PUERTAS"].Value == null;} }
        public bool QUEMACOCOS { get { return m_Attributes["QUEMACOCOS"].Value == null;} }
        public bool RIN { get { return m_Attributes["RIN"].Value == null;} }
        public bool SEGMENTO { get { return m_Attributes["SEGMENTO"].Value == null;} }
        public bool SUSPENSION_DELANTERA { get { return m_Attributes["SUSPENSION_DELANTERA"].Value == null;} }
        public bool SUSPENSION_TRASERA { get { return m_Attributes["SUSPENSION_TRASERA"].Value == null;} }
        public bool TECHO { get { return m_Attributes["TECHO"].Value == null;} }
        public bool TIPO { get { return m_Attributes["TIPO"].Value == null;} }
        public bool TIPO_DE_CABINA { get { return m_Attributes["TIPO_DE_CABINA"].Value == null;} }
        public bool TIPO_DE_DIRECCION { get { return m_Attributes["TIPO_DE_DIRECCION"].Value == null;} }
        public bool TIPO_DE_RIN { get { return m_Attributes["TIPO_DE_RIN"].Value == null;} }
        public bool TRACCION { get { return m_Attributes["TRACCION"].Value == null;} }
        public bool TRANSMISION { get { return m_Attributes["TRANSMISION"].Value == null;} }
        public bool VALVULAS { get { return m_Attributes["VALVULAS"].Value == null;} }
        /// <summary>
        /// VERSION and VERSION_C are distinct keys with independent checks.
        /// </summary>
        public bool VERSION { get { return m_Attributes["VERSION"].Value == null;} }
        /// <summary>
        /// Adding a new attribute check means adding a property with its own literal key that
        /// matches the attribute name exactly.
        /// </summary>
        public bool VERSION_C { get { return m_Attributes["VERSION_C"].Value == null;} }
    }
}
