/*
 * Reports whether the Company_FK, Company_ID and Group_ID entries are null in the inherited
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_GDefinitionIsNull: IsNullHelper {
        public TS_GDefinitionIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Company_FK and Company_ID are separate keys; each can be null without the other.
        /// </summary>
        public bool Company_FK
        {
            get { return m_Attributes["Company_FK"].Value == null;}
        }
				
        public bool Company_ID
        {
            get { return m_Attributes["Company_ID"].Value == null;}
        }
				
        public bool Group_ID
        {
            get { return m_Attributes["Group_ID"].Value == null;}
        }
    }
}
