/*
 * Holds an InvoiceFieldAttribute's identity, Code and Description as a serializable object. The
 * first constructor builds it from the entity, and CopyBack writes it back onto one.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceFieldAttributeDataObject
	{
		/// <summary>
		/// Reads OBID without a null check, then each string only when its IsNull flag is clear, so
		/// skipped strings stay null.
		/// </summary>
		public InvoiceFieldAttributeDataObject(InvoiceFieldAttribute copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public InvoiceFieldAttributeDataObject() {}

		public void CopyBack(InvoiceFieldAttribute copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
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
		/// <summary>
		/// Stays Guid.Empty until the constructor or the setter assigns it.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty ;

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
	} //end of data object
}
