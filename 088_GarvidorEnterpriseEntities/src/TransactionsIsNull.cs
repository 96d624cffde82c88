/*
 * Reports whether the Assessment_FK, RequestedBy and RequestedDate entries are null in the
 * transaction's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TransactionsIsNull: IsNullHelper {
        public TransactionsIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// A key value of 0 counts as present and returns false.
        /// </summary>
        public bool Assessment_FK
        {
            get { return m_Attributes["Assessment_FK"].Value == null;}
        }
				
        public bool RequestedBy
        {
            get { return m_Attributes["RequestedBy"].Value == null;}
        }
				
        public bool RequestedDate
        {
            get { return m_Attributes["RequestedDate"].Value == null;}
        }
    }
}
