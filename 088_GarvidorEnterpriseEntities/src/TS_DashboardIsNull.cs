/*
 * Flags whether Active, Description and Name are null in the dashboard's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_DashboardIsNull: IsNullHelper {
        public TS_DashboardIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// A stored false for Active still yields false; the property reports nullness, not
        /// activity.
        /// </summary>
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null;}
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
				
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null;}
        }
    }
}
