/*
 * Offers a null test for each of seven attributes of an AttributeHashtable record. The table goes
 * to IsNullHelper, and each getter looks up its lower-case key in the inherited m_Attributes and
 * checks the entry's Value for null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class e_pIsNull : IsNullHelper
    {
        public e_pIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool ano { get { return m_Attributes["ano"].Value == null;} }
        public bool dep { get { return m_Attributes["dep"].Value == null;} }
        public bool id_ep { get { return m_Attributes["id_ep"].Value == null;} }
        public bool marca { get { return m_Attributes["marca"].Value == null;} }
        public bool modelo { get { return m_Attributes["modelo"].Value == null;} }
        /// <summary>
        /// A precio of zero is a non-null value and returns false.
        /// </summary>
        public bool precio { get { return m_Attributes["precio"].Value == null;} }
        public bool tipo { get { return m_Attributes["tipo"].Value == null;} }
    }
}
