/*
 * Flags whether DateGranted, NumberOfLicenses and System are null in the license record's
 * attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemLicenseIsNull: IsNullHelper {
        public SystemLicenseIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool DateGranted
        {
            get { return m_Attributes["DateGranted"].Value == null;}
        }
				
        /// <summary>
        /// A license count of 0 returns false here, since zero is a value rather than null.
        /// </summary>
        public bool NumberOfLicenses
        {
            get { return m_Attributes["NumberOfLicenses"].Value == null;}
        }
				
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
    }
}
