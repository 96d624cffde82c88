/*
 * Gives a null flag for each system field by looking up its named entry in the inherited attribute
 * table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SSO_SystemIsNull: IsNullHelper {
        public SSO_SystemIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Image
        {
            get { return m_Attributes["Image"].Value == null;}
        }
				
        public bool IsActive
        {
            get { return m_Attributes["IsActive"].Value == null;}
        }
				
        /// <summary>
        /// Declaring a member called System hides the System namespace within this class body;
        /// prefix such uses with global::.
        /// </summary>
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
				
        public bool Url
        {
            get { return m_Attributes["Url"].Value == null;}
        }
    }
}
