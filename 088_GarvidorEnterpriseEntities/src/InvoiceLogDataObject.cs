/*
 * Holds one InvoiceLog entry in a serializable object: its creation date, invoice series, notes
 * and a Currency total. The constructor reads the identity and the non-null fields from the
 * entity. CopyBack writes the identity and all four fields back, so skipped nulls arrive as
 * defaults.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceLogDataObject
	{
		public InvoiceLogDataObject(InvoiceLog copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// For example, a log whose CreatedDate is null yields an m_CreatedDate of
			// DateTime.MinValue, and CopyBack sets that value on the target's CreatedDate.
			if(!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if(!copyFrom.IsNull.InvoiceSerie) m_InvoiceSerie = copyFrom.InvoiceSerie;
			if(!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if(!copyFrom.IsNull.TotalInvoice) m_TotalInvoice = copyFrom.TotalInvoice;
		}

		public InvoiceLogDataObject() {}

		public void CopyBack(InvoiceLog copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.InvoiceSerie = m_InvoiceSerie;
			copyTo.Notes = m_Notes;
			copyTo.TotalInvoice = m_TotalInvoice;
		}

		public System.Guid OBID
		{
			get
			{
				return m_OBID ;
			}
			set
			{
				m_OBID = value ;
			}
		}
		private System.Guid m_OBID = System.Guid.Empty ;

		public System.DateTime CreatedDate
		{
			get
			{
				return m_CreatedDate ;
			}
			set
			{
				m_CreatedDate = value ;
			}
		}
		private System.DateTime m_CreatedDate ;

		public string InvoiceSerie
		{
			get
			{
				return m_InvoiceSerie ;
			}
			set
			{
				m_InvoiceSerie = value ;
			}
		}
		private string m_InvoiceSerie ;

		public string Notes
		{
			get
			{
				return m_Notes ;
			}
			set
			{
				m_Notes = value ;
			}
		}
		private string m_Notes ;

		public Currency TotalInvoice
		{
			get
			{
				return m_TotalInvoice ;
			}
			set
			{
				m_TotalInvoice = value ;
			}
		}
		/// <summary>
		/// Stays at the Currency type's default when the source total is null.
		/// </summary>
		private Currency m_TotalInvoice ;
	} //end of data object
}
