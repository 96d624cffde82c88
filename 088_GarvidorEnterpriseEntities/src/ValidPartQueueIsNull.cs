/*
 * Supplies null checks for queued part records, covering keys such as Assessment_FK, QueueStatus,
 * QueueType, RetryCount and ValidPartType. The base types carry their full
 * Garvidor.Common.BaseEntities namespace because this file imports only System. Each getter
 * returns true when the m_Attributes entry for its key has a null Value.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ValidPartQueueIsNull : Garvidor.Common.BaseEntities.IsNullHelper
	{
		public ValidPartQueueIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base(attributes) {}
		public Boolean Assessment_FK {
			get { return (m_Attributes["Assessment_FK"].Value == null);}
		}
		public Boolean AssessmentNumber {
			get { return (m_Attributes["AssessmentNumber"].Value == null);}
		}
		public Boolean ClaimReferenceNumber {
			get { return (m_Attributes["ClaimReferenceNumber"].Value == null);}
		}
		public Boolean CreatedDate {
			get { return (m_Attributes["CreatedDate"].Value == null);}
		}
		public Boolean Modified {
			get { return (m_Attributes["Modified"].Value == null);}
		}
		public Boolean QueueStatus {
			get { return (m_Attributes["QueueStatus"].Value == null);}
		}
		public Boolean QueueType {
			get { return (m_Attributes["QueueType"].Value == null);}
		}
		/// <summary>
		/// A null RetryCount gives true. A count of 0 is not null, so it gives false.
		/// </summary>
		public Boolean RetryCount {
			get { return (m_Attributes["RetryCount"].Value == null);}
		}
		public Boolean ValidPartType {
			get { return (m_Attributes["ValidPartType"].Value == null);}
		}
		public Boolean WAN {
			get { return (m_Attributes["WAN"].Value == null);}
		}
	}
}
