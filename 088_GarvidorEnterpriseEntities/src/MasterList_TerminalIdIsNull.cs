/*
 * Tells whether each of six terminal attributes has a null Value in the inherited m_Attributes
 * table. Two properties read keys whose names differ from their own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MasterList_TerminalIdIsNull : IsNullHelper
    {
        public MasterList_TerminalIdIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// The property reads the entry keyed PelrilorName, not one named after the property.
		/// </summary>
		public bool AudamailName
        {
            get { return m_Attributes["PelrilorName"].Value == null; }
        }
		public bool DateAdded
        {
            get { return m_Attributes["DateAdded"].Value == null; }
        }
		public bool HexId
        {
            get { return m_Attributes["HexId"].Value == null; }
        }
		/// <summary>
		/// The property reads the entry keyed IsPelriLorAddress.
		/// </summary>
		public bool IsZendarexMailAddress
        {
            get { return m_Attributes["IsPelriLorAddress"].Value == null; }
        }
		public bool TerminalId
        {
            get { return m_Attributes["TerminalId"].Value == null; }
        }
		public bool TerminalIdStatus
        {
            get { return m_Attributes["TerminalIdStatus"].Value == null; }
        }
    }
}
