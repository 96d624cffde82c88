/*
 * Adds null checks for queue-history records, plus two enums for queue and part types. Each
 * property tests whether the m_Attributes entry under its own key has a null Value.
 */
using Garvidor.Common.BaseEntities;
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ValidPartQueueHistoryIsNull : IsNullHelper
	{
		public ValidPartQueueHistoryIsNull(AttributeHashtable attributes) : base(attributes) {}
		public Boolean AssessmentNumber {
			get { return (m_Attributes["AssessmentNumber"].Value == null);}
		}
		public Boolean ClaimReferenceNumber {
			get { return (m_Attributes["ClaimReferenceNumber"].Value == null);}
		}
		public Boolean Created {
			get { return (m_Attributes["Created"].Value == null);}
		}
		public Boolean Message {
			get { return (m_Attributes["Message"].Value == null);}
		}
		public Boolean Modified {
			get { return (m_Attributes["Modified"].Value == null);}
		}
		public Boolean StatusIntegration {
			get { return (m_Attributes["StatusIntegration"].Value == null);}
		}
		public Boolean WAN {
			get { return (m_Attributes["WAN"].Value == null);}
		}
	}

    /// <summary>
    /// Unknown is 0, so a default or unset QueueTypeEnum reads as Unknown rather than Send or
    /// Cancel.
    /// </summary>
    [Serializable()]
    public enum QueueTypeEnum
    {
        Unknown = 0,
        Send = 1,
        Cancel = 2
    }

    /// <summary>
    /// Unknown is 0 here too, while Inpart and CalmeZa take 1 and 2.
    /// </summary>
    [Serializable()]
   public enum ValidPartTypeEnum
   {
       Unknown = 0,
       Inpart = 1,
       CalmeZa = 2
   }
}
