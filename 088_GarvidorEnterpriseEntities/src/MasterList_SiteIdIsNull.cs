/*
 * Reports whether each of seven site attributes holds a null Value in the inherited m_Attributes
 * table, with every getter doing its own lookup on each read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MasterList_SiteIdIsNull : IsNullHelper
    {
        public MasterList_SiteIdIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool AKAName
        {
            get { return m_Attributes["AKAName"].Value == null; }
        }
		public bool CompanyName
        {
            get { return m_Attributes["CompanyName"].Value == null; }
        }
		public bool DateAdded
        {
            get { return m_Attributes["DateAdded"].Value == null; }
        }
		public bool ExternalType
        {
            get { return m_Attributes["ExternalType"].Value == null; }
        }
		/// <summary>
		/// A stored false is a value, so this returns true only when IsCustomer is null, not when
		/// the site is marked as a non-customer.
		/// </summary>
		public bool IsCustomer
        {
            get { return m_Attributes["IsCustomer"].Value == null; }
        }
		public bool SiteId
        {
            get { return m_Attributes["SiteId"].Value == null; }
        }
		public bool SiteIdStatus
        {
            get { return m_Attributes["SiteIdStatus"].Value == null; }
        }
    }
}
