/*
 * Mirrors an InvoiceFieldMode's identity, Code and Description in a serializable object. The
 * entity's values come in through the constructor and go back out through CopyBack.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InvoiceFieldModeDataObject
	{
		public InvoiceFieldModeDataObject(InvoiceFieldMode copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		/// <summary>
		/// Creates an empty instance for the setters to fill, with OBID starting at Guid.Empty.
		/// </summary>
		public InvoiceFieldModeDataObject() {}

		/// <summary>
		/// Replaces copyTo's identity through OID, then overwrites both text fields, writing null
		/// when this object holds none.
		/// </summary>
		public void CopyBack(InvoiceFieldMode copyTo)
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
