/*
 * Serializable holder for an INP_INVOICE's identifier and four invoice fields. The copying
 * constructor fills it from an INP_INVOICE, skipping fields the source flags as null, and CopyBack
 * writes every value back into an INP_INVOICE.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable] 
	public class INP_INVOICEDataObject 
	{
		/// <summary>
		/// OBID is copied unconditionally. A field flagged null keeps its default: 0,
		/// DateTime.MinValue or a null string.
		/// </summary>
		public INP_INVOICEDataObject(INP_INVOICE copyFrom)
		{
			this.OBID = copyFrom.OBID;
			if (! copyFrom.IsNull.IdNumber) this.m_IdNumber = copyFrom.IdNumber;
			if (! copyFrom.IsNull.InvoiceDate) this.m_InvoiceDate = copyFrom.InvoiceDate;
			if (! copyFrom.IsNull.InvoiceNumber) this.m_InvoiceNumber = copyFrom.InvoiceNumber;
			if (! copyFrom.IsNull.Received) this.m_Received = copyFrom.Received;
			
		}
        public INP_INVOICEDataObject()
        {
        }

		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return this.m_OBID; } set { this.m_OBID = value; } }

		public void CopyBack(INP_INVOICE copyTo)
		{	
			// The identifier is written into copyTo.OID, while the constructor reads it from
			// copyFrom.OBID.
			copyTo.OID.OBID = this.m_OBID;
			// No null flags are checked here, so a field skipped on construction is written back
			// as its default, for example IdNumber 0.
			copyTo.IdNumber = this.m_IdNumber;
			copyTo.InvoiceDate = this.m_InvoiceDate;
			copyTo.InvoiceNumber = this.m_InvoiceNumber;
			copyTo.Received = this.m_Received;
			
		}

		private int m_IdNumber;
		public int IdNumber { get { return this.m_IdNumber; } set { this.m_IdNumber = value; } }
		private DateTime m_InvoiceDate;
		public DateTime InvoiceDate { get { return this.m_InvoiceDate; } set { this.m_InvoiceDate = value; } }
		private string m_InvoiceNumber;
		public string InvoiceNumber { get { return this.m_InvoiceNumber; } set { this.m_InvoiceNumber = value; } }
		private string m_Received;
		public string Received { get { return this.m_Received; } set { this.m_Received = value; } }
	}
}
