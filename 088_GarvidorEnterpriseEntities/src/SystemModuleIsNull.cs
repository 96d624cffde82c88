/*
 * Tells whether the Code and Description entries of the module's attribute table are null, each
 * checked on its own.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemModuleIsNull: IsNullHelper {
        public SystemModuleIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null;}
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
    }
}
