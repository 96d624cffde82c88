/*
 * Gives one null flag each for Code, CodeValue and System, read from the attribute table by
 * literal key.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemControlsIsNull: IsNullHelper {
        public SystemControlsIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null;}
        }
				
        public bool CodeValue
        {
            get { return m_Attributes["CodeValue"].Value == null;}
        }
				
        /// <summary>
        /// Named System, so the System namespace needs global:: qualification anywhere inside this
        /// class.
        /// </summary>
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
    }
}
