/*
 * Reports for each report-definition field, including the three template entries, whether its
 * attribute Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SystemReportIsNull: IsNullHelper {
        public SystemReportIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Header, body and footer templates are checked independently; a report with only a body
        /// template gives BodyTemplate false and the other two true.
        /// </summary>
        public bool BodyTemplate
        {
            get { return m_Attributes["BodyTemplate"].Value == null;}
        }
				
        public bool Description
        {
            get { return m_Attributes["Description"].Value == null;}
        }
				
        public bool FooterTemplate
        {
            get { return m_Attributes["FooterTemplate"].Value == null;}
        }
				
        public bool HeaderTemplate
        {
            get { return m_Attributes["HeaderTemplate"].Value == null;}
        }
				
        /// <summary>
        /// Only nullness is tested; a stored version of any form returns false.
        /// </summary>
        public bool MinClientVersion
        {
            get { return m_Attributes["MinClientVersion"].Value == null;}
        }
				
        public bool ReportCode
        {
            get { return m_Attributes["ReportCode"].Value == null;}
        }
				
        public bool System
        {
            get { return m_Attributes["System"].Value == null;}
        }
    }
}
