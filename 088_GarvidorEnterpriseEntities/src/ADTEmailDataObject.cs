/*
 * Wraps the identifier and Email text of an ADTEmail record in a serializable object. A null Email
 * is skipped and stays null, and CopyBack writes both values back.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for ADTEmail
	/// </summary>
	[Serializable]
	public class ADTEmailDataObject
	{
		#region Constructor
		public ADTEmailDataObject(ADTEmail copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Email) m_Email = copyFrom.Email;
		}

		public ADTEmailDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Assigns copyTo.Email even when it is null.
		/// </summary>
		public void CopyBack(ADTEmail copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Email = m_Email;
		}
		#endregion
      
		#region OBID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Attributes
		private string m_Email;
		public string Email
		{
			get { return m_Email; }
			set { m_Email = value; }
		}
		#endregion
	}
}
