/*
 * Copies an AddModelOpts record's identifier and Description into a serializable object and back
 * with CopyBack. A null Description is skipped on the way in and so stays null.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object for AddModelOpts
	/// </summary>
	[Serializable]
	public class AddModelOptsDataObject
	{
		#region Constructor
		public AddModelOptsDataObject(AddModelOpts copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		public AddModelOptsDataObject()
		{ }
		#endregion

		#region CopyBack
		/// <summary>
		/// Writes the identifier into copyTo.OID.OBID, then assigns Description even when it is
		/// null.
		/// </summary>
		public void CopyBack(AddModelOpts copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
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
		private string m_Description;
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}
		#endregion
	}
}
