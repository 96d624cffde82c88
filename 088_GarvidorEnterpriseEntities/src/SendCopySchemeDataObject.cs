/*
 * Mirrors a SendCopyScheme's identifier, modification time, description and enabled flag in a
 * serializable object. The copying constructor always takes OBID and takes the other three only
 * where the source does not flag them null. CopyBack then writes all of them onto a target,
 * routing the identifier through its OID.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SendCopyScheme" />.
	/// </summary>
	[Serializable]
	public class SendCopySchemeDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Left at DateTime.MinValue when the source's DateModified is null, and CopyBack assigns
		/// that value back.
		/// </summary>
		private DateTime m_DateModified;
		private string m_Description;
		private bool m_IsEnabled;

		/// <summary>
		/// Gets or sets the <see cref="SendCopyScheme" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SendCopySchemeDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SendCopyScheme" />'s data to copy from.</param>
		public SendCopySchemeDataObject(SendCopyScheme copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null IsEnabled leaves m_IsEnabled false, so a scheme with no enabled value is
			// copied back as disabled.
			if (!copyFrom.IsNull.DateModified)
				m_DateModified = copyFrom.DateModified;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IsEnabled)
				m_IsEnabled = copyFrom.IsEnabled;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SendCopySchemeDataObject" />.
		/// </summary>
		public SendCopySchemeDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SendCopyScheme" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SendCopyScheme" /> to copy the values to.</param>
		public void CopyBack(SendCopyScheme copyTo)
		{
			// copyTo and copyTo.OID must both be non-null. The identifier is written first, then
			// the three properties without any null check.
			copyTo.OID.OBID = m_OBID;

			copyTo.DateModified = m_DateModified;
			copyTo.Description = m_Description;
			copyTo.IsEnabled = m_IsEnabled;
		}

		/// <summary>
		/// Gets or sets the <see cref="SendCopyScheme" />'s <b>DateModified</b>.
		/// </summary>
		/// <value><see cref="DateTime"></see></value>
		public DateTime DateModified
		{
			get { return m_DateModified; }
			set { m_DateModified = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SendCopyScheme" />'s <b>Description</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SendCopyScheme" />'s <b>IsEnabled</b>.
		/// </summary>
		/// <value><see cref="Boolean" /></value>
		public bool IsEnabled
		{
			get { return m_IsEnabled; }
			set { m_IsEnabled = value; }
		}
	}
}
