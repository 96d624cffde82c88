/*
 * Stores an InvoiceProtocol's Code, CreatedDate and identifier in a serializable object, and
 * CopyBack writes them back. The constructor skips values that are null in the source. CopyBack
 * then returns them as a null Code or DateTime.MinValue.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceProtocolDataObject
	{
		#region Declare Variables
		private string m_Code;
		private DateTime m_CreatedDate;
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
		public InvoiceProtocolDataObject(InvoiceProtocol copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Code)
				m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.CreatedDate)
				m_CreatedDate = copyFrom.CreatedDate;
		}

		public InvoiceProtocolDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// Writes both fields unconditionally, so the target's Code becomes null if it was never
		/// set here.
		/// </summary>
		public void CopyBack(InvoiceProtocol copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.CreatedDate = m_CreatedDate;
		}
		#endregion

		#region Properties
		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}
		#endregion
	}
}
