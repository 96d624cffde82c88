/*
 * Copies an SmtpAddress's identifier, e-mail string and title into a serializable object and back.
 * The constructor skips properties flagged null, and CopyBack assigns both strings and the
 * identifier to the target.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SmtpAddress" />.
	/// </summary>
	[Serializable]
	public class SmtpAddressDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Email is held as given. Nothing here checks its format, and it stays null when the
		/// source flags it null.
		/// </summary>
		private string m_Email;
		private string m_Title;

		/// <summary>
		/// Gets or sets the <see cref="SmtpAddress" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SmtpAddressDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SmtpAddress" />'s data to copy from.</param>
		public SmtpAddressDataObject(SmtpAddress copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Email and Title are checked separately, so an address may arrive with a title but no
			// e-mail, or the other way round.
			if (!copyFrom.IsNull.Email)
				m_Email = copyFrom.Email;
			if (!copyFrom.IsNull.Title)
				m_Title = copyFrom.Title;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SmtpAddressDataObject" />.
		/// </summary>
		public SmtpAddressDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SmtpAddress" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SmtpAddress" /> to copy the values to.</param>
		public void CopyBack(SmtpAddress copyTo)
		{
			// copyTo and its OID must be non-null. Email and Title are then assigned even when
			// they are null.
			copyTo.OID.OBID = m_OBID;

			copyTo.Email = m_Email;
			copyTo.Title = m_Title;
		}

		/// <summary>
		/// Gets or sets the <see cref="SmtpAddress" />'s <b>Email</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Email
		{
			get { return m_Email; }
			set { m_Email = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SmtpAddress" />'s <b>Title</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}
	}
}
