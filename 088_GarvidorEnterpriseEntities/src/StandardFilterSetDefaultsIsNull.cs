/*
 * Tells whether CompanyType and DefaultForCompanyType are null in the record's attribute table,
 * one flag per field.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class StandardFilterSetDefaultsIsNull: IsNullHelper {
        public StandardFilterSetDefaultsIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool CompanyType
        {
            get { return m_Attributes["CompanyType"].Value == null;}
        }
				
        /// <summary>
        /// A stored false here still returns false; the flag is about nullness, not the default
        /// setting.
        /// </summary>
        public bool DefaultForCompanyType
        {
            get { return m_Attributes["DefaultForCompanyType"].Value == null;}
        }
    }
}
