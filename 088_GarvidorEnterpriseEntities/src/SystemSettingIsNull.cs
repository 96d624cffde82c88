/*
 * Flags whether Setting, System and Value are null in the setting record's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemSettingIsNull: IsNullHelper {
        public SystemSettingIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Setting
        {
            get { return m_Attributes["Setting"].Value == null;}
        }
				
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
				
        /// <summary>
        /// The property named Value reads the entry keyed Value and then that entry's own Value
        /// member; the two are different things.
        /// </summary>
        public bool Value
        {
            get { return m_Attributes["Value"].Value == null;}
        }
    }
}
