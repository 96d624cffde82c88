/*
 * Reports whether each of the ZendarexPartId, Code and Description entries is null, using one
 * indexer lookup per get.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TOTCodesIsNull: IsNullHelper {
        public TOTCodesIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Key is the literal string shown; renaming the property does not change which entry is
        /// read.
        /// </summary>
        public bool ZendarexPartId
        {
            get { return m_Attributes["ZendarexPartId"].Value == null;}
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
