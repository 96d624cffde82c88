/*
 * Copies an InvoiceAction's identity, Code and Description into a serializable object and back.
 * Text fields that are null in the source stay null here and are written back as null.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceActionDataObject
	{
		public InvoiceActionDataObject(InvoiceAction copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and both strings null.
		/// </summary>
		public InvoiceActionDataObject() {}

		public void CopyBack(InvoiceAction copyTo)
		{
			// The identity is set through copyTo.OID before the two text fields, which are
			// assigned even when null.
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
