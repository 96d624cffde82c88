/*
 * Supplies null checks for six attributes of an AttributeHashtable record. The constructor hands
 * the table to IsNullHelper, and each getter looks up its key in the inherited m_Attributes and
 * tests the entry's Value against null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class sesa_ocraIsNull : IsNullHelper
    {
        public sesa_ocraIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool clasificacion { get { return m_Attributes["clasificacion"].Value == null;} }
        public bool descripcion { get { return m_Attributes["descripcion"].Value == null;} }
        /// <summary>
        /// idOcra and idSesa are camel-case keys, unlike the lower-case rest, so each literal's
        /// case should be kept as written.
        /// </summary>
        public bool idOcra { get { return m_Attributes["idOcra"].Value == null;} }
        public bool idSesa { get { return m_Attributes["idSesa"].Value == null;} }
        public bool marca { get { return m_Attributes["marca"].Value == null;} }
        public bool segmento { get { return m_Attributes["segmento"].Value == null;} }
    }
}
