/*
 * Flags whether the domain's Active, Code and Description entries are null, one fresh lookup per
 * read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_DomainIsNull: IsNullHelper {
        public TS_DomainIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null;}
        }
				
        /// <summary>
        /// Independent of Description: a domain with a code but no description gives Code false,
        /// Description true.
        /// </summary>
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
