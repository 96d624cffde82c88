/*
 * Reports whether each stored attribute of a predictive-authorisation statistic is unset, by
 * looking up its name in the table given to the IsNullHelper base and testing whether the entry's
 * Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditStatPredAuthIsNull : IsNullHelper
	{
		public AuditStatPredAuthIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool LogOnlyMode
		{ 
			get{
				return base.m_Attributes[@"LogOnlyMode"].Value == null; 
				}
		}
		public bool ValidResponseObtained
		{ 
			get{
				return base.m_Attributes[@"ValidResponseObtained"].Value == null; 
				}
		}
		public bool ServiceTimeout
		{ 
			get{
				return base.m_Attributes[@"ServiceTimeout"].Value == null; 
				}
		}
		public bool CallDuration
		{ 
			get{
				return base.m_Attributes[@"CallDuration"].Value == null; 
				}
		}
		/// <summary>
		/// ErrorCode and ErrorText are checked independently. A code can be present while the text
		/// is null, so a caller that needs both must test both.
		/// </summary>
		public bool ErrorCode
		{ 
			get{
				return base.m_Attributes[@"ErrorCode"].Value == null; 
				}
		}
		public bool ErrorText
		{ 
			get{
				return base.m_Attributes[@"ErrorText"].Value == null; 
				}
		}
		public bool DecisionId
		{ 
			get{
				return base.m_Attributes[@"DecisionId"].Value == null; 
				}
		}
		public bool REDSServiceDecision
		{ 
			get{
				return base.m_Attributes[@"REDSServiceDecision"].Value == null; 
				}
		}
		public bool PredAuthDecision
		{ 
			get{
				return base.m_Attributes[@"PredAuthDecision"].Value == null; 
				}
		}
		public bool InsurerResponse
		{ 
			get{
				return base.m_Attributes[@"InsurerResponse"].Value == null; 
				}
		}
		public bool WebServiceResponse
		{ 
			get{
				return base.m_Attributes[@"WebServiceResponse"].Value == null; 
				}
		}
		#endregion
	}
}
