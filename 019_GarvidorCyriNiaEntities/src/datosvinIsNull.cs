/*
 * Answers whether individual attributes of one record, held in an AttributeHashtable, are null.
 * The table is given to the IsNullHelper base in the constructor. Every getter reads the entry
 * under its lower-case key from the inherited m_Attributes and returns true only when that entry's
 * Value is null. Each call repeats the lookup, so the answer tracks the table's current contents.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class datosvinIsNull : IsNullHelper
    {
        /// <summary>
        /// The body is empty, and this class keeps no fields beyond what IsNullHelper provides.
        /// </summary>
        public datosvinIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool cilindrada { get { return m_Attributes["cilindrada"].Value == null;} }
        public bool clase { get { return m_Attributes["clase"].Value == null;} }
        public bool codgarvidor { get { return m_Attributes["codgarvidor"].Value == null;} }
        /// <summary>
        /// criterioano occurs only in this class among the datos classes here, and it is a key in
        /// its own right, separate from the daano check.
        /// </summary>
        public bool criterioano { get { return m_Attributes["criterioano"].Value == null;} }
        public bool cvevehicular { get { return m_Attributes["cvevehicular"].Value == null;} }
        /// <summary>
        /// The da-prefixed keys, daano through davalor, are looked up individually; any one can be
        /// null while the others are set.
        /// </summary>
        public bool daano { get { return m_Attributes["daano"].Value == null;} }
        public bool daclavewmi { get { return m_Attributes["daclavewmi"].Value == null;} }
        public bool dadescrip { get { return m_Attributes["dadescrip"].Value == null;} }
        public bool daposicion { get { return m_Attributes["daposicion"].Value == null;} }
        public bool datos { get { return m_Attributes["datos"].Value == null;} }
        public bool davalor { get { return m_Attributes["davalor"].Value == null;} }
        public bool imagen { get { return m_Attributes["imagen"].Value == null;} }
        public bool marca { get { return m_Attributes["marca"].Value == null;} }
        public bool modelo { get { return m_Attributes["modelo"].Value == null;} }
        public bool nocilindros { get { return m_Attributes["nocilindros"].Value == null;} }
        public bool noejes { get { return m_Attributes["noejes"].Value == null;} }
        public bool nopuertas { get { return m_Attributes["nopuertas"].Value == null;} }
        public bool pensamble { get { return m_Attributes["pensamble"].Value == null;} }
        public bool tipo { get { return m_Attributes["tipo"].Value == null;} }
        public bool version { get { return m_Attributes["version"].Value == null;} }
    }
}
