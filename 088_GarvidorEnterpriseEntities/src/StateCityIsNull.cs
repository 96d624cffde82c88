/*
 * Wraps the attribute table in IsNullHelper without adding any field checks of its own.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class StateCityIsNull: IsNullHelper {
        public StateCityIsNull(AttributeHashtable attributes): base(attributes) {
        }
    }
}
