/*
 * Reports whether each of fourteen attributes of a record stored in an AttributeHashtable is null.
 * The constructor passes the table to the IsNullHelper base. Each getter indexes the inherited
 * m_Attributes with its lower-case key and returns true only when the entry's Value is null. The
 * result is computed again on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class reporteIsNull : IsNullHelper
    {
        public reporteIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool caso_uso { get { return m_Attributes["caso_uso"].Value == null;} }
        public bool clave { get { return m_Attributes["clave"].Value == null;} }
        public bool empresa { get { return m_Attributes["empresa"].Value == null;} }
        public bool estado { get { return m_Attributes["estado"].Value == null;} }
        /// <summary>
        /// The literal is fech_reporte, spelled differently from the fecha_ keys below it; the
        /// literal decides which entry is read, so it must match the attribute name exactly.
        /// </summary>
        public bool fech_reporte { get { return m_Attributes["fech_reporte"].Value == null;} }
        public bool fecha_cierre { get { return m_Attributes["fecha_cierre"].Value == null;} }
        public bool fecha_inicial { get { return m_Attributes["fecha_inicial"].Value == null;} }
        /// <summary>
        /// id_reporte and id_user are separate keys, and each is checked on its own.
        /// </summary>
        public bool id_reporte { get { return m_Attributes["id_reporte"].Value == null;} }
        public bool id_user { get { return m_Attributes["id_user"].Value == null;} }
        public bool mensaje { get { return m_Attributes["mensaje"].Value == null;} }
        public bool nombre { get { return m_Attributes["nombre"].Value == null;} }
        public bool responsable { get { return m_Attributes["responsable"].Value == null;} }
        public bool resultado { get { return m_Attributes["resultado"].Value == null;} }
        public bool solucion { get { return m_Attributes["solucion"].Value == null;} }
    }
}
