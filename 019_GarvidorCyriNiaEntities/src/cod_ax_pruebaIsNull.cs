/*
 * Tells whether each of eight attributes of an AttributeHashtable record is null. The table goes
 * to the IsNullHelper base, and each getter reads its upper-case key from the inherited
 * m_Attributes and tests that entry's Value against null on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class cod_ax_pruebaIsNull : IsNullHelper
    {
        public cod_ax_pruebaIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool ANO { get { return m_Attributes["ANO"].Value == null;} }
        /// <summary>
        /// AX_COD and AX_COD_EQUIPO are separate keys, checked independently.
        /// </summary>
        public bool AX_COD { get { return m_Attributes["AX_COD"].Value == null;} }
        public bool AX_COD_EQUIPO { get { return m_Attributes["AX_COD_EQUIPO"].Value == null;} }
        public bool MARCA { get { return m_Attributes["MARCA"].Value == null;} }
        public bool MODELO { get { return m_Attributes["MODELO"].Value == null;} }
        public bool STATUS { get { return m_Attributes["STATUS"].Value == null;} }
        public bool VERSION { get { return m_Attributes["VERSION"].Value == null;} }
        public bool VERSION_C { get { return m_Attributes["VERSION_C"].Value == null;} }
    }
}
