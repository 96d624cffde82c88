/*
 * Answers, for seven assessor-response attributes, whether each Value in the inherited
 * m_Attributes table is null. The getters read their keys independently on every call, so a caller
 * can test any single field without touching the others.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MailAssessorResponseIsNull : IsNullHelper
    {
        public MailAssessorResponseIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool AgreedRates
        {
            get { return m_Attributes["AgreedRates"].Value == null; }
        }
		public bool Amount
        {
            get { return m_Attributes["Amount"].Value == null; }
        }
		/// <summary>
		/// A null date gives true; any stored date, even a default one, gives false.
		/// </summary>
		public bool DateOfNextVisit
        {
            get { return m_Attributes["DateOfNextVisit"].Value == null; }
        }
		public bool PreAccidentValue
        {
            get { return m_Attributes["PreAccidentValue"].Value == null; }
        }
		public bool ResponseDate
        {
            get { return m_Attributes["ResponseDate"].Value == null; }
        }
		public bool SalvageOffer
        {
            get { return m_Attributes["SalvageOffer"].Value == null; }
        }
		/// <summary>
		/// SalvageOffer and SalvageValue are separate keys and are reported separately.
		/// </summary>
		public bool SalvageValue
        {
            get { return m_Attributes["SalvageValue"].Value == null; }
        }
    }
}
