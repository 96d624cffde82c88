/*
 * Carries one Invoice across a serialization boundary: its identity, an Assessment_Fk link,
 * several text identifiers, an issue date, two bool flags and two Currency totals. The constructor
 * copies the identity and each field whose IsNull flag is clear. CopyBack writes the identity and
 * all twelve fields onto a target Invoice, whether or not they were copied in. A field skipped as
 * null therefore reaches the target as its type default, not as null.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceDataObject
	{
		public InvoiceDataObject(Invoice copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null Assessment_Fk leaves m_Assessment_Fk at Guid.Empty, which CopyBack then
			// writes as the link value.
			if(!copyFrom.IsNull.Assessment_Fk) m_Assessment_Fk = copyFrom.Assessment_Fk;
			if(!copyFrom.IsNull.FiscalOperation) m_FiscalOperation = copyFrom.FiscalOperation;
			// HasImage and Locked are bool, so a null in either reads as false after the copy, and
			// CopyBack then stores false on the target.
			if(!copyFrom.IsNull.HasImage) m_HasImage = copyFrom.HasImage;
			if(!copyFrom.IsNull.InvModel) m_InvModel = copyFrom.InvModel;
			if(!copyFrom.IsNull.InvoiceNumber) m_InvoiceNumber = copyFrom.InvoiceNumber;
			if(!copyFrom.IsNull.InvSerie) m_InvSerie = copyFrom.InvSerie;
			// A null IssueDate stays DateTime.MinValue.
			if(!copyFrom.IsNull.IssueDate) m_IssueDate = copyFrom.IssueDate;
			if(!copyFrom.IsNull.Locked) m_Locked = copyFrom.Locked;
			if(!copyFrom.IsNull.SNFPNumber) m_SNFPNumber = copyFrom.SNFPNumber;
			if(!copyFrom.IsNull.SubSerie) m_SubSerie = copyFrom.SubSerie;
			// When a total is null, its Currency field keeps the type's default value, which
			// CopyBack assigns to the target.
			if(!copyFrom.IsNull.TotalPartsAmt) m_TotalPartsAmt = copyFrom.TotalPartsAmt;
			if(!copyFrom.IsNull.TotalServicesAmt) m_TotalServicesAmt = copyFrom.TotalServicesAmt;
		}

		public InvoiceDataObject() {}

		/// <summary>
		/// copyTo must be non-null, because its OID is dereferenced first. Every field is then
		/// assigned unconditionally, so copyTo ends up mirroring this object in full.
		/// </summary>
		public void CopyBack(Invoice copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.Assessment_Fk = m_Assessment_Fk;
			copyTo.FiscalOperation = m_FiscalOperation;
			copyTo.HasImage = m_HasImage;
			copyTo.InvModel = m_InvModel;
			copyTo.InvoiceNumber = m_InvoiceNumber;
			copyTo.InvSerie = m_InvSerie;
			copyTo.IssueDate = m_IssueDate;
			copyTo.Locked = m_Locked;
			copyTo.SNFPNumber = m_SNFPNumber;
			copyTo.SubSerie = m_SubSerie;
			copyTo.TotalPartsAmt = m_TotalPartsAmt;
			copyTo.TotalServicesAmt = m_TotalServicesAmt;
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

		public System.Guid Assessment_Fk
		{
			get
			{
				return m_Assessment_Fk ;
			}
			set
			{
				m_Assessment_Fk = value ;
			}
		}
		/// <summary>
		/// Has no initializer but, being a Guid, still starts as Guid.Empty like m_OBID.
		/// </summary>
		private System.Guid m_Assessment_Fk ;

		public string FiscalOperation
		{
			get
			{
				return m_FiscalOperation ;
			}
			set
			{
				m_FiscalOperation = value ;
			}
		}
		private string m_FiscalOperation ;

		public bool HasImage
		{
			get
			{
				return m_HasImage ;
			}
			set
			{
				m_HasImage = value ;
			}
		}
		private bool m_HasImage ;

		public string InvModel
		{
			get
			{
				return m_InvModel ;
			}
			set
			{
				m_InvModel = value ;
			}
		}
		private string m_InvModel ;

		public string InvoiceNumber
		{
			get
			{
				return m_InvoiceNumber ;
			}
			set
			{
				m_InvoiceNumber = value ;
			}
		}
		private string m_InvoiceNumber ;

		public string InvSerie
		{
			get
			{
				return m_InvSerie ;
			}
			set
			{
				m_InvSerie = value ;
			}
		}
		private string m_InvSerie ;

		public System.DateTime IssueDate
		{
			get
			{
				return m_IssueDate ;
			}
			set
			{
				m_IssueDate = value ;
			}
		}
		private System.DateTime m_IssueDate ;

		public bool Locked
		{
			get
			{
				return m_Locked ;
			}
			set
			{
				m_Locked = value ;
			}
		}
		private bool m_Locked ;

		public string SNFPNumber
		{
			get
			{
				return m_SNFPNumber ;
			}
			set
			{
				m_SNFPNumber = value ;
			}
		}
		private string m_SNFPNumber ;

		public string SubSerie
		{
			get
			{
				return m_SubSerie ;
			}
			set
			{
				m_SubSerie = value ;
			}
		}
		private string m_SubSerie ;

		public Currency TotalPartsAmt
		{
			get
			{
				return m_TotalPartsAmt ;
			}
			set
			{
				m_TotalPartsAmt = value ;
			}
		}
		private Currency m_TotalPartsAmt ;

		public Currency TotalServicesAmt
		{
			get
			{
				return m_TotalServicesAmt ;
			}
			set
			{
				m_TotalServicesAmt = value ;
			}
		}
		private Currency m_TotalServicesAmt ;
	} //end of data object
}
