/*
 * Copies an InvoiceModel's identity, Active flag, Code, Description and LastUpdatedDate into a
 * serializable object and back onto an entity through CopyBack.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceModelDataObject
	{
		public InvoiceModelDataObject(InvoiceModel copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Once copied, a null Active cannot be told apart from false, because m_Active simply
			// keeps its default and CopyBack then writes false.
			if(!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			// A null LastUpdatedDate stays DateTime.MinValue here and is written back as that
			// value.
			if(!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate = copyFrom.LastUpdatedDate;
		}

		public InvoiceModelDataObject() {}

		/// <summary>
		/// copyTo must not be null. All four fields are assigned after the identity, replacing
		/// whatever copyTo held.
		/// </summary>
		public void CopyBack(InvoiceModel copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.Active = m_Active;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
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

		public bool Active
		{
			get
			{
				return m_Active ;
			}
			set
			{
				m_Active = value ;
			}
		}
		private bool m_Active ;

		public string Code
		{
			get
			{
				return m_Code ;
			}
			set
			{
				m_Code = value ;
			}
		}
		private string m_Code ;

		public string Description
		{
			get
			{
				return m_Description ;
			}
			set
			{
				m_Description = value ;
			}
		}
		private string m_Description ;

		public System.DateTime LastUpdatedDate
		{
			get
			{
				return m_LastUpdatedDate ;
			}
			set
			{
				m_LastUpdatedDate = value ;
			}
		}
		private System.DateTime m_LastUpdatedDate ;
	} //end of data object
}
