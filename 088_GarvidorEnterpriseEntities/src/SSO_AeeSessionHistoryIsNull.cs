/*
 * Exposes a true/false null check per session history field, each read straight from the inherited
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SSO_AeeSessionHistoryIsNull: IsNullHelper {
        public SSO_AeeSessionHistoryIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Checked separately from StartTime: a row with StartTime set and EndTime null yields
        /// StartTime false, EndTime true.
        /// </summary>
        public bool EndTime
        {
            get { return m_Attributes["EndTime"].Value == null;}
        }
				
        public bool StartTime
        {
            get { return m_Attributes["StartTime"].Value == null;}
        }
				
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
    }
}
