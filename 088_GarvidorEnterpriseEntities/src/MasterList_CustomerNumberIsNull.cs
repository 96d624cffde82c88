/*
 * Answers, for six customer-number attributes, whether each Value in the inherited m_Attributes
 * table is null, rereading on every access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MasterList_CustomerNumberIsNull : IsNullHelper
    {
        public MasterList_CustomerNumberIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// The four address lines are separate keys, so a caller that wants to know whether any
		/// address part is set has to test each getter.
		/// </summary>
		public bool AddressLine1
        {
            get { return m_Attributes["AddressLine1"].Value == null; }
        }
		public bool AddressLine2
        {
            get { return m_Attributes["AddressLine2"].Value == null; }
        }
		public bool AddressLine3
        {
            get { return m_Attributes["AddressLine3"].Value == null; }
        }
		public bool AddressLine4
        {
            get { return m_Attributes["AddressLine4"].Value == null; }
        }
		public bool CustomerNumber
        {
            get { return m_Attributes["CustomerNumber"].Value == null; }
        }
		public bool DateAdded
        {
            get { return m_Attributes["DateAdded"].Value == null; }
        }
    }
}
