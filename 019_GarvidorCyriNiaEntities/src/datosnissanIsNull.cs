/*
 * Exposes read-only null checks for one record's attributes held in an AttributeHashtable. The
 * constructor forwards the table to IsNullHelper. Every getter indexes the inherited m_Attributes
 * with a lower-case key identical to its name and returns whether the entry's Value is null at the
 * moment of the call. datosnissanaIsNull checks the same eighteen keys, so renaming a key here
 * does not rename it there.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class datosnissanIsNull : IsNullHelper
    {
        /// <summary>
        /// The body is empty; this class adds nothing to what the base constructor does with the
        /// table.
        /// </summary>
        public datosnissanIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool cilindrada { get { return m_Attributes["cilindrada"].Value == null;} }
        public bool clase { get { return m_Attributes["clase"].Value == null;} }
        public bool codgarvidor { get { return m_Attributes["codgarvidor"].Value == null;} }
        public bool cvevehicular { get { return m_Attributes["cvevehicular"].Value == null;} }
        public bool imagen { get { return m_Attributes["imagen"].Value == null;} }
        public bool marca { get { return m_Attributes["marca"].Value == null;} }
        public bool modelo { get { return m_Attributes["modelo"].Value == null;} }
        /// <summary>
        /// Unlike datos17IsNull, this class has no datos key; its prefixed keys, nano through
        /// nvalor, start with n.
        /// </summary>
        public bool nano { get { return m_Attributes["nano"].Value == null;} }
        public bool nclavewmi { get { return m_Attributes["nclavewmi"].Value == null;} }
        public bool ndescrip { get { return m_Attributes["ndescrip"].Value == null;} }
        public bool nocilindros { get { return m_Attributes["nocilindros"].Value == null;} }
        public bool noejes { get { return m_Attributes["noejes"].Value == null;} }
        public bool nopuertas { get { return m_Attributes["nopuertas"].Value == null;} }
        /// <summary>
        /// nposicion and nvalor are separate entries, so either can be null on its own.
        /// </summary>
        public bool nposicion { get { return m_Attributes["nposicion"].Value == null;} }
        public bool nvalor { get { return m_Attributes["nvalor"].Value == null;} }
        public bool pensamble { get { return m_Attributes["pensamble"].Value == null;} }
        public bool tipo { get { return m_Attributes["tipo"].Value == null;} }
        public bool version { get { return m_Attributes["version"].Value == null;} }
    }
}
