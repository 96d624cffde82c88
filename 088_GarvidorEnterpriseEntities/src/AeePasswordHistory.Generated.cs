/*
 * Holds one password history record (creation date and password string) copied from and back to
 * the AeePasswordHistory entity. A null source date becomes DateTime.MinValue and a null password
 * stays null. CopyBack writes both values back, and writes the identifier through OID.
 */
using System;
using System.Data.Common;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region AeePasswordHistory DataObject
	[Serializable]
	public class AeePasswordHistoryDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		public AeePasswordHistoryDataObject(AeePasswordHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if(!copyFrom.IsNull.DateCreated) m_DateCreated = copyFrom.DateCreated;
			if(!copyFrom.IsNull.Password) m_Password = copyFrom.Password;
		}
		public AeePasswordHistoryDataObject()
		{

		}

		public void CopyBack(AeePasswordHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.DateCreated = m_DateCreated;
			copyTo.Password = m_Password;
		}

		private System.DateTime m_DateCreated;
		public System.DateTime DateCreated
		{
			get { return m_DateCreated; }
			set { m_DateCreated = value; }
		}

		/// <summary>
		/// The string passes through both directions exactly as the entity holds it, with no
		/// transformation here.
		/// </summary>
		private string m_Password;
		public string Password
		{
			get { return m_Password; }
			set { m_Password = value; }
		}
	} 
	#endregion
}
