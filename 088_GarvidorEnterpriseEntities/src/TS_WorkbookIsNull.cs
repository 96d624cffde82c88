/*
 * Reports per field whether a workbook record's Active, Code, Description, FilterType and Name
 * entries are null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TS_WorkbookIsNull: IsNullHelper {
        /// <summary>
        /// Passes the table straight to IsNullHelper; the five getters read it back via
        /// m_Attributes.
        /// </summary>
        public TS_WorkbookIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Active
        {
            get { return m_Attributes["Active"].Value == null;}
        }
				
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null;}
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
				
        /// <summary>
        /// A FilterType of 0 or any other stored value gives false.
        /// </summary>
        public bool FilterType
        {
            get { return m_Attributes["FilterType"].Value == null;}
        }
				
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null;}
        }
    }
}
