/*
 * Answers, field by field, whether this record's attribute table currently holds null, reading the
 * table afresh on every get.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SSO_AeeActiveSessionIsNull: IsNullHelper {
        public SSO_AeeActiveSessionIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool DateCreated
        {
            get { return m_Attributes["DateCreated"].Value == null;}
        }
				
        public bool LastAccessed
        {
            get { return m_Attributes["LastAccessed"].Value == null;}
        }
				
        /// <summary>
        /// Inside this class, System names this property, so namespace references added here need
        /// global:: qualification.
        /// </summary>
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
    }
}
