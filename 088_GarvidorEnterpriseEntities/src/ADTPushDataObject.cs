/*
 * Moves an ADTPush record into a serializable object and back: its assessment and claim reference
 * numbers, WAN text, push status, and creation and change times. The constructor takes a value
 * only when the record's IsNull flag for it is false. CopyBack writes every value, starting with
 * the identifier.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTPush
	/// </summary>
	[Serializable]
	public class ADTPushDataObject
	{
		#region Constructor
		public ADTPushDataObject(ADTPush copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// The assessment and claim numbers are held as text, so a skipped one stays null.
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			// A null PushStatus leaves default(ADTPushStatusEnum), the value 0, which CopyBack
			// writes as if it had been stored.
			if (!copyFrom.IsNull.PushStatus) m_PushStatus = copyFrom.PushStatus;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}

		public ADTPushDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// No field is checked, so the target's WAN, for example, is assigned null when the source
		/// had none.
		/// </summary>
		public void CopyBack(ADTPush copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.Modified = m_Modified;
			copyTo.PushStatus = m_PushStatus;
			copyTo.WAN = m_WAN;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Attributes
		private string m_AssessmentNumber;
		public string AssessmentNumber
		{
			get { return m_AssessmentNumber; }
			set { m_AssessmentNumber = value; }
		}

		private string m_ClaimReferenceNumber;
		public string ClaimReferenceNumber
		{
			get { return m_ClaimReferenceNumber; }
			set { m_ClaimReferenceNumber = value; }
		}

		private System.DateTime m_Created;
		public System.DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		private System.DateTime m_Modified;
		public System.DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		private ADTPushStatusEnum m_PushStatus;
		public ADTPushStatusEnum PushStatus
		{
			get { return m_PushStatus; }
			set { m_PushStatus = value; }
		}

		private string m_WAN;
		public string WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}
		#endregion
	}
}
