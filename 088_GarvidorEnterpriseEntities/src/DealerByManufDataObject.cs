/*
 * Moves the identifier and client code of a DealerByManuf record into a serializable object and
 * back. The constructor copies OBID always and ClientCode only when its IsNull flag is clear;
 * CopyBack writes both to a target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region DealerByManufDataObject
	[Serializable()]
	public class DealerByManufDataObject
	{
		#region Private members declaration

		private Guid m_OBID = Guid.Empty;
		private string m_ClientCode;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region ClientCode

		public string ClientCode
		{
			get { return m_ClientCode ; }
			set { m_ClientCode = value; }
		}
		#endregion

		#region Constructors
		public DealerByManufDataObject(DealerByManuf copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ClientCode) m_ClientCode = copyFrom.ClientCode;
		}

		public DealerByManufDataObject()
		{
		}
		#endregion

		/// <summary>
		/// Writes OBID through copyTo.OID, then the client code, even when it is null.
		/// </summary>
		public void CopyBack(DealerByManuf copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ClientCode = m_ClientCode;
		}
	}
	#endregion
}
