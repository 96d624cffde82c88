/*
 * Holds an InvoiceSerie's Active flag, Code, Description and LastUpdatedDate plus its identifier
 * for serialization. The constructor copies only values whose IsNull flag is clear, while CopyBack
 * assigns all four and the identifier to the target. A null Active in the source therefore comes
 * back as false.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceSerieDataObject
	{
		#region Declare Variables
		private bool m_Active;
		private string m_Code;
		private string m_Description;
		private DateTime m_LastUpdatedDate;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Fails with NullReferenceException on a null copyFrom, because OBID is read before any
		/// check.
		/// </summary>
		public InvoiceSerieDataObject(InvoiceSerie copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Code)
				m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.LastUpdatedDate)
				m_LastUpdatedDate = copyFrom.LastUpdatedDate;
		}

		public InvoiceSerieDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// Every field is written, so a default left by a skipped value replaces whatever the
		/// target held.
		/// </summary>
		public void CopyBack(InvoiceSerie copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			// LastUpdatedDate is passed through as stored; nothing here refreshes it.
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
		}
		#endregion

		#region Properties
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate; }
			set { m_LastUpdatedDate = value; }
		}
		#endregion
	}
}
