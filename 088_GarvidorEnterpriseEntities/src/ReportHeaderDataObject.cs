/*
 * Holds a report header's assessment link, comments, original file name, creation and deletion
 * dates and sequence number, so they can be serialized apart from the stored ReportHeader. Values
 * come in through the copying constructor, which follows the record's IsNull flags field by field.
 * They go out through CopyBack, which writes all of them whether or not they were set.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// DataObject designed to serialize ReportHeader data.
	/// </summary>
	[Serializable]
	public class ReportHeaderDataObject
	{
		private Guid m_OBID = Guid.Empty;		
		/// <summary>
		/// Defaults to Guid.Empty, and that is the value CopyBack writes when the source's
		/// Assessment_FK was null.
		/// </summary>
		private Guid m_Assessment_FK;
		private string m_Comments, m_OriginalFilename;
		/// <summary>
		/// A date that was null in the source stays DateTime.MinValue here, so callers reading this
		/// object see that value rather than a missing date.
		/// </summary>
		private DateTime m_CreationDate, m_DeletionDate;
		private int m_SequenceNumber;

		/// <summary> Object identification value </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set {m_OBID = value;}
		}		
		/// <summary>
		/// Initialize a ReportHeaderDataObject by providing another extant object from which to copy property values.
		/// </summary>
		/// <param name="copyFrom">ReportHeader object from which to copy member values into this ones.</param>
		public ReportHeaderDataObject(ReportHeader copyFrom)
		{
			// OBID is copied first and unguarded, while the other six fields each depend on their
			// own IsNull flag, so a partly filled record gives a partly defaulted object.
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.Assessment_FK) 
				m_Assessment_FK = copyFrom.Assessment_FK;
			if(!copyFrom.IsNull.Comments) 
				m_Comments = copyFrom.Comments;
			if(!copyFrom.IsNull.CreationDate) 
				m_CreationDate = copyFrom.CreationDate;
			if(!copyFrom.IsNull.DeletionDate) 
				m_DeletionDate = copyFrom.DeletionDate;
			if(!copyFrom.IsNull.OriginalFilename) 
				m_OriginalFilename = copyFrom.OriginalFilename;
			if(!copyFrom.IsNull.SequenceNumber) 
				m_SequenceNumber = copyFrom.SequenceNumber;
		}
		/// <summary>
		/// Initialize a ReportHeaderDataObject with default values.
		/// </summary>
		public ReportHeaderDataObject()
		{
		}
		/// <summary>
		/// Copy member values from this object back to the provided ReportHeader object
		/// </summary>
		/// <param name="copyTo">Copy this object's member values to this ReportHeader object.</param>
		public void CopyBack(ReportHeader copyTo)
		{
			// All seven values are assigned with no null checks; for example, a header whose
			// DeletionDate was null in the source gets DateTime.MinValue written into
			// DeletionDate.
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.Comments = m_Comments;
			copyTo.CreationDate = m_CreationDate;
			copyTo.DeletionDate = m_DeletionDate;
			copyTo.OriginalFilename = m_OriginalFilename;
			copyTo.SequenceNumber = m_SequenceNumber;
		}
		// Property Assessment_FK
		public Guid Assessment_FK
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}
		// Property Comments
		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}
		// Property CreationDate
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}
		// Property DeletionDate
		public DateTime DeletionDate
		{
			get { return m_DeletionDate; }
			set { m_DeletionDate = value; }
		}
		// Property OriginalFilename
		public string OriginalFilename
		{
			get { return m_OriginalFilename; }
			set { m_OriginalFilename = value; }
		}
		// Property SequenceNumber
		public int SequenceNumber
		{
			get { return m_SequenceNumber; }
			set { m_SequenceNumber = value; }
		}
	}
}
