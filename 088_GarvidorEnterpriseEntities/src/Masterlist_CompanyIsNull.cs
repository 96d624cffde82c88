/*
 * Reports whether the Company_Key, Company_Name, DateCreated, DateLastUpdated and UpdateStatus
 * entries of the inherited m_Attributes table are null, with a fresh lookup on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Masterlist_CompanyIsNull : IsNullHelper
    {
        public Masterlist_CompanyIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }
		public bool Company_Key
        {
            get { return m_Attributes["Company_Key"].Value == null; }
        }
		public bool Company_Name
        {
            get { return m_Attributes["Company_Name"].Value == null; }
        }
		public bool DateCreated
        {
            get { return m_Attributes["DateCreated"].Value == null; }
        }
		/// <summary>
		/// DateCreated and DateLastUpdated are separate keys, so each date's null state is reported
		/// on its own.
		/// </summary>
		public bool DateLastUpdated
        {
            get { return m_Attributes["DateLastUpdated"].Value == null; }
        }
		public bool UpdateStatus
        {
            get { return m_Attributes["UpdateStatus"].Value == null; }
        }
    }
}
