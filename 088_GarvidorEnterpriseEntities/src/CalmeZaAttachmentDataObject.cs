/*
 * Moves one attachment record between its entity and a serializable form. The record holds an
 * external id, a status, a creation date, a data string, a login name, notes, the original file
 * name, a print date and a WAN string. The constructor always copies the identity, but copies
 * every other field only where the entity's null flag is clear. CopyBack assigns all of them back
 * unconditionally, so a field missing on the entity returns as null, DateTime.MinValue or enum
 * value 0.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for CalmeZaAttachment  business entity.
	///</summary>
	[Serializable]
	public class CalmeZaAttachmentDataObject
	{
		private String m_CalmeZaId;
		/// <summary>
		/// The enum value 0 when the entity's status is null.
		/// </summary>
		private CalmeZaStatusEnum m_CalmeZaStatus;
		private DateTime m_CreationDate;
		/// <summary>
		/// The attachment content is held as a single string, so it is carried whole in every
		/// serialized copy.
		/// </summary>
		private String m_Data;
		/// <summary>
		/// Kept under the entity's own name, underscore included.
		/// </summary>
		private String m_Login_Name;
		private String m_Notes;
		private String m_OriginalFileName;
		/// <summary>
		/// Held as a string, unlike CreationDate, so no date parsing happens here and no default
		/// date is applied; it is null when unset.
		/// </summary>
		private String m_PrintDate;
		private String m_WAN;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public CalmeZaAttachmentDataObject( CalmeZaAttachment copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.CalmeZaId ) m_CalmeZaId = copyFrom.CalmeZaId;
			if ( !copyFrom.IsNull.CalmeZaStatus ) m_CalmeZaStatus = copyFrom.CalmeZaStatus;
			if ( !copyFrom.IsNull.CreationDate ) m_CreationDate = copyFrom.CreationDate;
			if ( !copyFrom.IsNull.Data ) m_Data = copyFrom.Data;
			if ( !copyFrom.IsNull.Login_Name ) m_Login_Name = copyFrom.Login_Name;
			if ( !copyFrom.IsNull.Notes ) m_Notes = copyFrom.Notes;
			if ( !copyFrom.IsNull.OriginalFileName ) m_OriginalFileName = copyFrom.OriginalFileName;
			if ( !copyFrom.IsNull.PrintDate ) m_PrintDate = copyFrom.PrintDate;
			if ( !copyFrom.IsNull.WAN ) m_WAN = copyFrom.WAN;
		}
		// -----------------------------------------------------------------------------
		public CalmeZaAttachmentDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( CalmeZaAttachment copyTo )
		{
			// Every assignment below runs whether or not the field was set at construction.
			copyTo.OID.OBID = m_OBID;
			copyTo.CalmeZaId = m_CalmeZaId;
			copyTo.CalmeZaStatus = m_CalmeZaStatus;
			copyTo.CreationDate = m_CreationDate;
			copyTo.Data = m_Data;
			copyTo.Login_Name = m_Login_Name;
			copyTo.Notes = m_Notes;
			copyTo.OriginalFileName = m_OriginalFileName;
			copyTo.PrintDate = m_PrintDate;
			copyTo.WAN = m_WAN;
		}

		// -----------------------------------------------------------------------------
		public String CalmeZaId
		{
			get { return m_CalmeZaId; }
			set { m_CalmeZaId = value; }
		}

		// -----------------------------------------------------------------------------
		public CalmeZaStatusEnum CalmeZaStatus
		{
			get { return m_CalmeZaStatus; }
			set { m_CalmeZaStatus = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime CreationDate
		{
			get { return m_CreationDate; }
			set { m_CreationDate = value; }
		}

		// -----------------------------------------------------------------------------
		public String Data
		{
			get { return m_Data; }
			set { m_Data = value; }
		}

		// -----------------------------------------------------------------------------
		public String Login_Name
		{
			get { return m_Login_Name; }
			set { m_Login_Name = value; }
		}

		// -----------------------------------------------------------------------------
		public String Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}

		// -----------------------------------------------------------------------------
		public String OriginalFileName
		{
			get { return m_OriginalFileName; }
			set { m_OriginalFileName = value; }
		}

		// -----------------------------------------------------------------------------
		public String PrintDate
		{
			get { return m_PrintDate; }
			set { m_PrintDate = value; }
		}

		// -----------------------------------------------------------------------------
		public String WAN
		{
			get { return m_WAN; }
			set { m_WAN = value; }
		}



	}
}
