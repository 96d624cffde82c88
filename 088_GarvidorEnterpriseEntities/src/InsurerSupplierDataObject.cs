/*
 * Snapshots an InsurerSupplier's identity and Code into a serializable object and writes them back
 * onto an entity with CopyBack.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class InsurerSupplierDataObject
	{
		public InsurerSupplierDataObject(InsurerSupplier copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
		}

		public InsurerSupplierDataObject() {}

		public void CopyBack(InsurerSupplier copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.Code = m_Code;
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
		/// Stays Guid.Empty on an object built by the parameterless constructor until a setter
		/// runs, and CopyBack writes it onto the target as is.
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
	} //end of data object
}
