/*
 * Reports per field whether a system document record's attribute entry is null, with a fresh table
 * lookup on every get.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemDocumentIsNull: IsNullHelper {
        public SystemDocumentIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
				
        public bool Document
        {
            get { return m_Attributes["Document"].Value == null;}
        }
				
        public bool Filename
        {
            get { return m_Attributes["Filename"].Value == null;}
        }
				
        /// <summary>
        /// A size of 0 is a stored value and gives false; only a null entry gives true.
        /// </summary>
        public bool Filesize
        {
            get { return m_Attributes["Filesize"].Value == null;}
        }
				
        /// <summary>
        /// Hides the System namespace inside this class body, as any member of that name does.
        /// </summary>
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
				
        public bool UserType
        {
            get { return m_Attributes["UserType"].Value == null;}
        }
    }
}
