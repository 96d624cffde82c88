/*
 * Copies a ServiceInformation record into a serializable object and back: its identifier, time
 * stamp, header, model sheet and notes. The constructor copies OBID unconditionally and each other
 * property only when its IsNull flag is false. CopyBack assigns all five values to the target, the
 * identifier through its OID.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="ServiceInformation" />.
	/// </summary>
	[Serializable]
	public class ServiceInformationDataObject
	{
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Stays DateTime.MinValue when the source's DateStamp is null.
		/// </summary>
		private DateTime m_DateStamp;
		private string m_Header;
		/// <summary>
		/// Header, ModelSheet and Notes are opaque strings here. They are copied whole and stay
		/// null when the source flags them null.
		/// </summary>
		private string m_ModelSheet;
		private string m_Notes;

		/// <summary>
		/// Gets or sets the <see cref="ServiceInformation" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="ServiceInformationDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="ServiceInformation" />'s data to copy from.</param>
		public ServiceInformationDataObject(ServiceInformation copyFrom)
		{
			// Reading copyFrom.OBID on a null argument throws before any other field is read.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.DateStamp)
				m_DateStamp = copyFrom.DateStamp;
			if (!copyFrom.IsNull.Header)
				m_Header = copyFrom.Header;
			if (!copyFrom.IsNull.ModelSheet)
				m_ModelSheet = copyFrom.ModelSheet;
			if (!copyFrom.IsNull.Notes)
				m_Notes = copyFrom.Notes;
		}

		/// <summary>
		/// Initializes new instance of <see cref="ServiceInformationDataObject" />.
		/// </summary>
		public ServiceInformationDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="ServiceInformation" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="ServiceInformation" /> to copy the values to.</param>
		public void CopyBack(ServiceInformation copyTo)
		{
			copyTo.OID.OBID = m_OBID;

			// Assigned with no IsNull check, so a DateStamp skipped on the way in is written back
			// as DateTime.MinValue, and the three strings as null.
			copyTo.DateStamp = m_DateStamp;
			copyTo.Header = m_Header;
			copyTo.ModelSheet = m_ModelSheet;
			copyTo.Notes = m_Notes;
		}

		/// <summary>
		/// Gets or sets the <see cref="ServiceInformation" />'s <b>DateStamp</b>.
		/// </summary>
		/// <value><see cref="DateTime"></see></value>
		public DateTime DateStamp
		{
			get { return m_DateStamp; }
			set { m_DateStamp = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="ServiceInformation" />'s <b>Header</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Header
		{
			get { return m_Header; }
			set { m_Header = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="ServiceInformation" />'s <b>ModelSheet</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string ModelSheet
		{
			get { return m_ModelSheet; }
			set { m_ModelSheet = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="ServiceInformation" />'s <b>Notes</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}
	}
}
