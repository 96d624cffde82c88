/*
 * Copies an SmtpNotification's identifier, subject and body into a serializable object and back.
 * Only properties the source does not flag null are read in, and CopyBack writes all of them to
 * the target, the identifier through its OID.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SmtpNotification" />.
	/// </summary>
	[Serializable]
	public class SmtpNotificationDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Body and Subject stay null when the source flags them null. The text is carried as it
		/// is, with no length limit or encoding applied here.
		/// </summary>
		private string m_Body;
		private string m_Subject;

		/// <summary>
		/// Gets or sets the <see cref="SmtpNotification" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SmtpNotificationDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SmtpNotification" />'s data to copy from.</param>
		public SmtpNotificationDataObject(SmtpNotification copyFrom)
		{
			// Throws on a null copyFrom before Body or Subject is read.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Body)
				m_Body = copyFrom.Body;
			if (!copyFrom.IsNull.Subject)
				m_Subject = copyFrom.Subject;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SmtpNotificationDataObject" />.
		/// </summary>
		public SmtpNotificationDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SmtpNotification" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SmtpNotification" /> to copy the values to.</param>
		public void CopyBack(SmtpNotification copyTo)
		{
			// Requires copyTo and copyTo.OID to be non-null; a null Body or Subject is assigned
			// back as null.
			copyTo.OID.OBID = m_OBID;

			copyTo.Body = m_Body;
			copyTo.Subject = m_Subject;
		}

		/// <summary>
		/// Gets or sets the <see cref="SmtpNotification" />'s <b>Body</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Body
		{
			get { return m_Body; }
			set { m_Body = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SmtpNotification" />'s <b>Subject</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Subject
		{
			get { return m_Subject; }
			set { m_Subject = value; }
		}
	}
}
