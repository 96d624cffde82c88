/*
 * Checks one record's AttributeHashtable for null values. After the table is handed to the
 * IsNullHelper base, every getter looks up the key equal to its own name in the inherited
 * m_Attributes and returns whether that entry's Value is null. The keys run from a through q, plus
 * criterio and longitud. Each property is evaluated fresh on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class comparaIsNull : IsNullHelper
    {
        public comparaIsNull (AttributeHashtable attributes) : base(attributes)  { }

        /// <summary>
        /// Property a reads key "a"; the same pattern, with the property name used as the key,
        /// holds for each letter through q.
        /// </summary>
        public bool a { get { return m_Attributes["a"].Value == null;} }
        public bool b { get { return m_Attributes["b"].Value == null;} }
        public bool c { get { return m_Attributes["c"].Value == null;} }
        /// <summary>
        /// criterio and longitud sit alphabetically among the letters but use the same lookup and
        /// null test.
        /// </summary>
        public bool criterio { get { return m_Attributes["criterio"].Value == null;} }
        public bool d { get { return m_Attributes["d"].Value == null;} }
        public bool e { get { return m_Attributes["e"].Value == null;} }
        public bool f { get { return m_Attributes["f"].Value == null;} }
        public bool g { get { return m_Attributes["g"].Value == null;} }
        public bool h { get { return m_Attributes["h"].Value == null;} }
        public bool i { get { return m_Attributes["i"].Value == null;} }
        public bool j { get { return m_Attributes["j"].Value == null;} }
        public bool k { get { return m_Attributes["k"].Value == null;} }
        public bool l { get { return m_Attributes["l"].Value == null;} }
        /// <summary>
        /// A longitud holding zero or any other non-null value gives false; only a null Value gives
        /// true.
        /// </summary>
        public bool longitud { get { return m_Attributes["longitud"].Value == null;} }
        public bool m { get { return m_Attributes["m"].Value == null;} }
        public bool n { get { return m_Attributes["n"].Value == null;} }
        public bool o { get { return m_Attributes["o"].Value == null;} }
        public bool p { get { return m_Attributes["p"].Value == null;} }
        public bool q { get { return m_Attributes["q"].Value == null;} }
    }
}
