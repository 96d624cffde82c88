/*
 * Holds one ADTResultDetails record in a serializable object and moves its values both ways. The
 * constructor reads OBID, then each field whose IsNull flag is clear. CopyBack writes all held
 * values onto a target record, sending the identifier through the target's OID. A field that was
 * null on the source is never read, so it keeps its type default, and CopyBack later writes that
 * default rather than a null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class ADTResultDetailsDataObject
	{
		public Guid OBID
		{
			get
			{
				return m_OBID;
			}
			set
			{
				m_OBID = value;
			}
		}
		Guid m_OBID = Guid.Empty;
		
		private ADTActionEnum m_Action;
		private string m_AssessmentNumber;
		private string m_ClaimReferenceNumber;
		private DateTime m_Created;
		private string m_MessageAction;
		private DateTime m_Modified;
		private int m_Succeed;
		private string m_WAN;
		
		/// <summary>
		/// Throws NullReferenceException when copyFrom is null. OBID is taken without a null check,
		/// and every other field only when its IsNull flag is false, so a source with Succeed null
		/// leaves m_Succeed at 0.
		/// </summary>
		public ADTResultDetailsDataObject(ADTResultDetails copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Action)
				m_Action = copyFrom.Action;
			if (!copyFrom.IsNull.AssessmentNumber)
				m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber)
				m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.Created)
				m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.MessageAction)
				m_MessageAction = copyFrom.MessageAction;
			if (!copyFrom.IsNull.Modified)
				m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.Succeed)
				m_Succeed = copyFrom.Succeed;
			if (!copyFrom.IsNull.WAN)
				m_WAN = copyFrom.WAN;
		}
		
		public ADTResultDetailsDataObject()
		{
		}

		/// <summary>
		/// Writes every field unconditionally, so copyTo keeps none of its old values, and a
		/// Created that was null on the source arrives as DateTime.MinValue.
		/// </summary>
		public void CopyBack(ADTResultDetails copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Action = m_Action;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.MessageAction = m_MessageAction;
			copyTo.Modified = m_Modified;
			copyTo.Succeed = m_Succeed;
			copyTo.WAN = m_WAN;
		}

		public ADTActionEnum Action
		{
			get
			{
				return m_Action;
			}
			set
			{
				m_Action = value;
			}
		}
		public string AssessmentNumber
		{
			get
			{
				return m_AssessmentNumber;
			}
			set
			{
				m_AssessmentNumber = value;
			}
		}
		public string ClaimReferenceNumber
		{
			get
			{
				return m_ClaimReferenceNumber;
			}
			set
			{
				m_ClaimReferenceNumber = value;
			}
		}
		public DateTime Created
		{
			get
			{
				return m_Created;
			}
			set
			{
				m_Created = value;
			}
		}
		public string MessageAction
		{
			get
			{
				return m_MessageAction;
			}
			set
			{
				m_MessageAction = value;
			}
		}
		public DateTime Modified
		{
			get
			{
				return m_Modified;
			}
			set
			{
				m_Modified = value;
			}
		}
		public int Succeed
		{
			get
			{
				return m_Succeed;
			}
			set
			{
				m_Succeed = value;
			}
		}
		public string WAN
		{
			get
			{
				return m_WAN;
			}
			set
			{
				m_WAN = value;
			}
		}
	}
}
