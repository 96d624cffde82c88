/*
 * Carries an InvoiceImage as a serializable object copied from and back to the entity: its file
 * name, its creation date and its image content held as a string.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceImageDataObject
	{
		public InvoiceImageDataObject(InvoiceImage copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// A null CreatedDate leaves DateTime.MinValue, which CopyBack writes to the target.
			if(!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if(!copyFrom.IsNull.FileName) m_FileName = copyFrom.FileName;
			// ImageContent is assigned by reference, and CopyBack hands the same string instance
			// to the target. .NET strings are immutable, so neither side can alter the shared
			// content.
			if(!copyFrom.IsNull.ImageContent) m_ImageContent = copyFrom.ImageContent;
		}

		public InvoiceImageDataObject() {}

		public void CopyBack(InvoiceImage copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.FileName = m_FileName;
			copyTo.ImageContent = m_ImageContent;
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

		public string FileName
		{
			get
			{
				return m_FileName ;
			}
			set
			{
				m_FileName = value ;
			}
		}
		private string m_FileName ;

		public string ImageContent
		{
			get
			{
				return m_ImageContent ;
			}
			set
			{
				m_ImageContent = value ;
			}
		}
		private string m_ImageContent ;
	} //end of data object
}
