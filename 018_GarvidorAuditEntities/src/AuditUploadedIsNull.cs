/*
 * Reports whether each upload-record attribute is unset. Every property reads its entry from the
 * table given to the IsNullHelper base and returns true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class AuditUploadedIsNull : IsNullHelper
	{
		public AuditUploadedIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
		
		#region public bool

		public bool AssessmentOBID
		{ 
			get{
				return base.m_Attributes[@"AssessmentOBID"].Value == null; 
				}
		}
		public bool LastUpdateTime
		{ 
			get{
				return base.m_Attributes[@"LastUpdateTime"].Value == null; 
				}
		}
		public bool RecipientCompany
		{ 
			get{
				return base.m_Attributes[@"RecipientCompany"].Value == null; 
				}
		}
		public bool UploadStatus
		{ 
			get{
				return base.m_Attributes[@"UploadStatus"].Value == null; 
				}
		}
		public bool InitialAssessmentValue
		{ 
			get{
				return base.m_Attributes[@"InitialAssessmentValue"].Value == null; 
				}
		}
		/// <summary>
		/// ValidationMode and ValidationCopyMode use separate keys, so either one can be unset
		/// while the other holds a value.
		/// </summary>
		public bool ValidationMode
		{ 
			get{
				return base.m_Attributes[@"ValidationMode"].Value == null; 
				}
		}
		public bool ValidationCopyMode
		{ 
			get{
				return base.m_Attributes[@"ValidationCopyMode"].Value == null; 
				}
		}
		public bool ValidationRecipient
		{ 
			get{
				return base.m_Attributes[@"ValidationRecipient"].Value == null; 
				}
		}
		#endregion
	}
}
