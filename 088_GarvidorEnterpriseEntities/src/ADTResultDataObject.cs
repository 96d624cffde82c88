/*
 * Carries an ADTResult record in a serializable object. It holds the identifier, the
 * ActionExecuted and ReportSent counts with their Succeed counterparts, two double run times, a
 * message, the audit type, a valid-record count, and creation and change times. The copy
 * constructor reads each value only when the record's IsNull flag for it is false and leaves the
 * default otherwise. CopyBack writes all eleven values plus the identifier into a given record.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTResult
	/// </summary>
	[Serializable]
	public class ADTResultDataObject
	{
		#region Constructor
		public ADTResultDataObject(ADTResult copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// ActionExecuted, ReportSent and the Succeed counts are ints, so a null and a stored 0
			// both read as 0 here.
			if (!copyFrom.IsNull.ActionExecuted) m_ActionExecuted = copyFrom.ActionExecuted;
			if (!copyFrom.IsNull.Created) m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.Message) m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.ReportSent) m_ReportSent = copyFrom.ReportSent;
			// The run times are doubles, so a skipped one stays 0.0.
			if (!copyFrom.IsNull.RunTimeActionExecuted) m_RunTimeActionExecuted = copyFrom.RunTimeActionExecuted;
			if (!copyFrom.IsNull.RunTimeReportSent) m_RunTimeReportSent = copyFrom.RunTimeReportSent;
			if (!copyFrom.IsNull.SucceedActionExecuted) m_SucceedActionExecuted = copyFrom.SucceedActionExecuted;
			if (!copyFrom.IsNull.SucceedReportSent) m_SucceedReportSent = copyFrom.SucceedReportSent;
			// A skipped TypeAudit keeps default(ADTTypeAuditEnum), the value 0.
			if (!copyFrom.IsNull.TypeAudit) m_TypeAudit = copyFrom.TypeAudit;
			if (!copyFrom.IsNull.ValidRecord) m_ValidRecord = copyFrom.ValidRecord;
		}

		public ADTResultDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Copies fields one to one and computes nothing; for example, a source with ActionExecuted
		/// 5 and a null SucceedActionExecuted gives a target with 5 and 0.
		/// </summary>
		public void CopyBack(ADTResult copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ActionExecuted = m_ActionExecuted;
			copyTo.Created = m_Created;
			copyTo.Message = m_Message;
			copyTo.Modified = m_Modified;
			copyTo.ReportSent = m_ReportSent;
			copyTo.RunTimeActionExecuted = m_RunTimeActionExecuted;
			copyTo.RunTimeReportSent = m_RunTimeReportSent;
			copyTo.SucceedActionExecuted = m_SucceedActionExecuted;
			copyTo.SucceedReportSent = m_SucceedReportSent;
			copyTo.TypeAudit = m_TypeAudit;
			copyTo.ValidRecord = m_ValidRecord;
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
		private int m_ActionExecuted;
		public int ActionExecuted
		{
			get { return m_ActionExecuted; }
			set { m_ActionExecuted = value; }
		}

		private System.DateTime m_Created;
		public System.DateTime Created
		{
			get { return m_Created; }
			set { m_Created = value; }
		}

		private string m_Message;
		public string Message
		{
			get { return m_Message; }
			set { m_Message = value; }
		}

		private System.DateTime m_Modified;
		public System.DateTime Modified
		{
			get { return m_Modified; }
			set { m_Modified = value; }
		}

		private int m_ReportSent;
		public int ReportSent
		{
			get { return m_ReportSent; }
			set { m_ReportSent = value; }
		}

		private double m_RunTimeActionExecuted;
		public double RunTimeActionExecuted
		{
			get { return m_RunTimeActionExecuted; }
			set { m_RunTimeActionExecuted = value; }
		}

		private double m_RunTimeReportSent;
		public double RunTimeReportSent
		{
			get { return m_RunTimeReportSent; }
			set { m_RunTimeReportSent = value; }
		}

		private int m_SucceedActionExecuted;
		public int SucceedActionExecuted
		{
			get { return m_SucceedActionExecuted; }
			set { m_SucceedActionExecuted = value; }
		}

		private int m_SucceedReportSent;
		public int SucceedReportSent
		{
			get { return m_SucceedReportSent; }
			set { m_SucceedReportSent = value; }
		}

		private ADTTypeAuditEnum m_TypeAudit;
		public ADTTypeAuditEnum TypeAudit
		{
			get { return m_TypeAudit; }
			set { m_TypeAudit = value; }
		}

		private int m_ValidRecord;
		public int ValidRecord
		{
			get { return m_ValidRecord; }
			set { m_ValidRecord = value; }
		}
		#endregion
	}
}
