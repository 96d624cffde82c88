/*
 * Tests, key by key, whether six attributes of a record in an AttributeHashtable are null, using
 * the same six keys as estructuraIsNull. The table is handed to IsNullHelper, and each getter
 * reads the inherited m_Attributes afresh on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class estructuraaIsNull : IsNullHelper
    {
        public estructuraaIsNull (AttributeHashtable attributes) : base(attributes)  { }

        /// <summary>
        /// codsns through sttipo are independent checks that may be read in any order and return
        /// true only for a null Value.
        /// </summary>
        public bool codsns { get { return m_Attributes["codsns"].Value == null;} }
        public bool combina { get { return m_Attributes["combina"].Value == null;} }
        public bool stclavewmi { get { return m_Attributes["stclavewmi"].Value == null;} }
        public bool stdescrip { get { return m_Attributes["stdescrip"].Value == null;} }
        public bool stposicion { get { return m_Attributes["stposicion"].Value == null;} }
        public bool sttipo { get { return m_Attributes["sttipo"].Value == null;} }
    }
}
