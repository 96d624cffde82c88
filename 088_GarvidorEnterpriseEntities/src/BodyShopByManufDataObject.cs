/*
 * Moves the identifier and client code of a BodyShopByManuf record into a serializable object and
 * back. The constructor copies OBID always and ClientCode only when its IsNull flag is clear;
 * CopyBack writes both to a target.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region BodyShopByManufDataObject
	[Serializable()]
	public class BodyShopByManufDataObject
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
		public BodyShopByManufDataObject(BodyShopByManuf copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// An unset client code leaves null, and CopyBack writes that null to the target.
			if (!copyFrom.IsNull.ClientCode) m_ClientCode = copyFrom.ClientCode;
		}

		public BodyShopByManufDataObject()
		{
		}
		#endregion

		public void CopyBack(BodyShopByManuf copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ClientCode = m_ClientCode;
		}
	}
	#endregion
}
