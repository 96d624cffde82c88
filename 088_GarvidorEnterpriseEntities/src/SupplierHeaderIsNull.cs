/*
 * Flags whether Reg and ReportCode are null in the inherited attribute table, looking each up
 * fresh by key.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SupplierHeaderIsNull: IsNullHelper {
        public SupplierHeaderIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Reg
        {
            get { return m_Attributes["Reg"].Value == null;}
        }
				
        public bool ReportCode
        {
            get { return m_Attributes["ReportCode"].Value == null;}
        }
    }
}
