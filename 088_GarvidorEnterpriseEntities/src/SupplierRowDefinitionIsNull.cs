/*
 * Reports per field whether a supplier row definition's attribute is null, each getter indexing
 * m_Attributes with its own name.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SupplierRowDefinitionIsNull: IsNullHelper {
        public SupplierRowDefinitionIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Align
        {
            get { return m_Attributes["Align"].Value == null;}
        }
				
        public bool Field
        {
            get { return m_Attributes["Field"].Value == null;}
        }
				
        /// <summary>
        /// Key used exactly as spelled here; a null order entry returns true, an order of 0 returns
        /// false.
        /// </summary>
        public bool Orden
        {
            get { return m_Attributes["Orden"].Value == null;}
        }
				
        public bool TextSize
        {
            get { return m_Attributes["TextSize"].Value == null;}
        }
				
        public bool TextStyle
        {
            get { return m_Attributes["TextStyle"].Value == null;}
        }
				
        /// <summary>
        /// This property name hides System.ValueType inside the class body, so code added here that
        /// means the type must qualify it.
        /// </summary>
        public bool ValueType
        {
            get { return m_Attributes["ValueType"].Value == null;}
        }
    }
}
