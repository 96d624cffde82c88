/*
 * Snapshots one IntServiceLog entry into a serializable object: its service code, request and data
 * text, execution time and AsyncProcStateEnum status. The constructor reads the identity and every
 * non-null field. CopyBack writes the identity and all five fields onto a target entity,
 * overwriting what it held.
 */
using System ;
using Garvidor.Common.BaseEntities ;
using Garvidor.Common.BaseEntities.Exceptions ;
using Garvidor.Common.BaseEntities.Contracts ;
using Garvidor.Common.BaseEntities.DataAccess ;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class IntServiceLogDataObject
	{
		/// <summary>
		/// Throws NullReferenceException at the OBID read when copyFrom is null.
		/// </summary>
		public IntServiceLogDataObject(IntServiceLog copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Data) m_Data = copyFrom.Data;
			// If ExecutedDate is null in the source, m_ExecutedDate stays DateTime.MinValue and is
			// later written back as that value, not as null.
			if(!copyFrom.IsNull.ExecutedDate) m_ExecutedDate = copyFrom.ExecutedDate;
			if(!copyFrom.IsNull.Request) m_Request = copyFrom.Request;
			if(!copyFrom.IsNull.ServiceCode) m_ServiceCode = copyFrom.ServiceCode;
			// Likewise, a null Status leaves default(AsyncProcStateEnum), the value 0, in
			// m_Status.
			if(!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
		}

		public IntServiceLogDataObject() {}

		public void CopyBack(IntServiceLog copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			
			copyTo.Data = m_Data;
			copyTo.ExecutedDate = m_ExecutedDate;
			copyTo.Request = m_Request;
			copyTo.ServiceCode = m_ServiceCode;
			copyTo.Status = m_Status;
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

		public string Data
		{
			get
			{
				return m_Data ;
			}
			set
			{
				m_Data = value ;
			}
		}
		private string m_Data ;

		public System.DateTime ExecutedDate
		{
			get
			{
				return m_ExecutedDate ;
			}
			set
			{
				m_ExecutedDate = value ;
			}
		}
		private System.DateTime m_ExecutedDate ;

		public string Request
		{
			get
			{
				return m_Request ;
			}
			set
			{
				m_Request = value ;
			}
		}
		private string m_Request ;

		public string ServiceCode
		{
			get
			{
				return m_ServiceCode ;
			}
			set
			{
				m_ServiceCode = value ;
			}
		}
		private string m_ServiceCode ;

		public AsyncProcStateEnum Status
		{
			get
			{
				return m_Status ;
			}
			set
			{
				m_Status = value ;
			}
		}
		private AsyncProcStateEnum m_Status ;
	} //end of data object
}
