/*
 * Flags whether Active, Description and LoginTS are null in the user ticket's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_UserTicketIsNull: IsNullHelper {
        public TS_UserTicketIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null;}
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
				
        /// <summary>
        /// Nothing is cached, so if the LoginTS entry later receives a value, the next read returns
        /// false.
        /// </summary>
        public bool LoginTS
        {
            get { return m_Attributes["LoginTS"].Value == null;}
        }
    }
}
