/*
 * Reports whether each predictive-authorisation setting, from the web address and credentials to
 * the timeout, is unset. Every check looks up its entry by literal name and tests for null only.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using AttributeValue = Garvidor.Common.BaseEntities.EntityAttribute;

namespace Garvidor.AuditEntities
 {
	[Serializable]
	public class AuditPredictiveAuthConfigIsNull : IsNullHelper
    {
		public AuditPredictiveAuthConfigIsNull(AttributeHashtable attributes) : base(attributes){}
		
		public bool URL {
			get { return ((AttributeValue)m_Attributes["URL"]).Value == null;} 
		}		
		public bool UserName {
			get { return ((AttributeValue)m_Attributes["UserName"]).Value == null;} 
		}		
		public bool Password {
			get { return ((AttributeValue)m_Attributes["Password"]).Value == null;} 
		}		
		/// <summary>
		/// A true result means no Enabled value is stored, not that the feature is off; a stored
		/// false returns false.
		/// </summary>
		public bool Enabled {
			get { return ((AttributeValue)m_Attributes["Enabled"]).Value == null;} 
		}		
		public bool Transform {
			get { return ((AttributeValue)m_Attributes["Transform"]).Value == null;} 
		}		
		public bool NoResponseMessage {
			get { return ((AttributeValue)m_Attributes["NoResponseMessage"]).Value == null;} 
		}		
		public bool LogOnlyMode {
			get { return ((AttributeValue)m_Attributes["LogOnlyMode"]).Value == null;} 
		}		
		public bool WebCallTimeout {
			get { return ((AttributeValue)m_Attributes["WebCallTimeout"]).Value == null;} 
		}
	}
}
