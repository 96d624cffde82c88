/*
 * Reports whether the Date_Change entry in the inherited attribute table is null, looking it up on
 * each read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemCompanyIsNull: IsNullHelper {
        public SystemCompanyIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Date_Change
        {
            get { return m_Attributes["Date_Change"].Value == null;}
        }
    }
}
