/*
 * Flags whether the Active, ParameterType, TOrder and Value entries of a parameter record are
 * null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_ParametersIsNull: IsNullHelper {
        public TS_ParametersIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null;}
        }
				
        public bool ParameterType
        {
            get { return m_Attributes["ParameterType"].Value == null;}
        }
				
        /// <summary>
        /// A TOrder of 0 is a value and gives false.
        /// </summary>
        public bool TOrder
        {
            get { return m_Attributes["TOrder"].Value == null;}
        }
				
        /// <summary>
        /// Reads the entry keyed Value, then tests that entry's own Value member against null.
        /// </summary>
        public bool Value
        {
            get { return m_Attributes["Value"].Value == null;}
        }
    }
}
