/*
 * Flags whether the Paid, PrintNumber and WAN entries of the ticket's attribute table are null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class Supplier_TicketIsNull: IsNullHelper {
        public Supplier_TicketIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Tests nullness only: a Paid entry holding false still returns false.
        /// </summary>
        public bool Paid
        {
            get { return m_Attributes["Paid"].Value == null;}
        }
				
        public bool PrintNumber
        {
            get { return m_Attributes["PrintNumber"].Value == null;}
        }
				
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null;}
        }
    }
}
