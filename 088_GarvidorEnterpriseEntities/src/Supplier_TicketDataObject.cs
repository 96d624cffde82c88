/*
 * Carries a Supplier_Ticket record's identity, Paid flag, PrintNumber and WAN. The constructor
 * copies a value only when the entity's IsNull flag for it is false, and CopyBack writes all of
 * them back without such a check.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts.Serialization;

	/// <summary>
	/// Summary of Supplier_TicketDataObject.
	/// </summary>
	[Serializable]
	public class Supplier_TicketDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		public System.Guid OBID
		{
			get
			{
				return this.m_OBID;
			}
			set
			{
				this.m_OBID = value;
			}
		}


		/// <summary>
		/// Values the constructor skips stay at their defaults: false, 0 and null.
		/// </summary>
		private bool m_Paid;
		private int m_PrintNumber;
		private string m_WAN;

		public Supplier_TicketDataObject (Supplier_Ticket copyFrom)
		{
			this.m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if (!copyFrom.IsNull.Paid) this.m_Paid = copyFrom.Paid;
			if (!copyFrom.IsNull.PrintNumber) this.m_PrintNumber = copyFrom.PrintNumber;
			if (!copyFrom.IsNull.WAN) this.m_WAN = copyFrom.WAN;
		}

		public Supplier_TicketDataObject ()
		{
		}

		/// <summary>
		/// Every value is written, so one that was null on the source comes back as false, 0 or a
		/// null string and replaces whatever the target held.
		/// </summary>
		public void CopyBack(Supplier_Ticket copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = this.m_OBID;
			copyTo.Paid = this.m_Paid;
			copyTo.PrintNumber = this.m_PrintNumber;
			copyTo.WAN = this.m_WAN;
		}


		public bool Paid
		{
			get
			{
				return this.m_Paid;
			}
			set
			{
				this.m_Paid = value;
			}
		}

		public int PrintNumber
		{
			get
			{
				return this.m_PrintNumber;
			}
			set
			{
				this.m_PrintNumber = value;
			}
		}

		public string WAN
		{
			get
			{
				return this.m_WAN;
			}
			set
			{
				this.m_WAN = value;
			}
		}


	}
}
