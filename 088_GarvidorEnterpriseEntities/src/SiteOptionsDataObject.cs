/*
 * Copies a SiteOptions record's identifier and its TIMSubscriber flag into a serializable object,
 * and CopyBack writes them back again.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SiteOptions" />.
	/// </summary>
	[Serializable]
	public class SiteOptionsDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Reads false both when the source's flag is false and when it is flagged null, since the
		/// constructor skips null values.
		/// </summary>
		private bool m_TIMSubscriber;

		/// <summary>
		/// Gets or sets the <see cref="SiteOptions" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteOptionsDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SiteOptions" />'s data to copy from.</param>
		public SiteOptionsDataObject(SiteOptions copyFrom)
		{
			// Throws on a null copyFrom. OBID is taken even when TIMSubscriber is skipped.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.TIMSubscriber)
				m_TIMSubscriber = copyFrom.TIMSubscriber;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SiteOptionsDataObject" />.
		/// </summary>
		public SiteOptionsDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SiteOptions" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SiteOptions" /> to copy the values to.</param>
		public void CopyBack(SiteOptions copyTo)
		{
			// The identifier goes through copyTo.OID, which must be non-null; the flag is then
			// assigned without an IsNull check.
			copyTo.OID.OBID = m_OBID;

			copyTo.TIMSubscriber = m_TIMSubscriber;
		}

		/// <summary>
		/// Gets or sets the <see cref="SiteOptions" />'s <b>TIMSubscriber</b>.
		/// </summary>
		/// <value><see cref="Boolean" /></value>
		public bool TIMSubscriber
		{
			get { return m_TIMSubscriber; }
			set { m_TIMSubscriber = value; }
		}
	}
}
