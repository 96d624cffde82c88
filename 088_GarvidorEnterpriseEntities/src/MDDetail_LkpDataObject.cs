/*
 * Copies an MDDetail_Lkp row's OBID into a serializable object, and its Description only when not
 * flagged null. CopyBack writes both back, the OBID through the target's OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MDDetail_LkpDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MDDetail_Lkp data object.
	/// </remarks>
	[Serializable]
	public class MDDetail_LkpDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public MDDetail_LkpDataObject(MDDetail_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and Description null until they are set through the
		/// properties.
		/// </summary>
		public MDDetail_LkpDataObject()
		{
		}

		public void CopyBack(MDDetail_Lkp copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
		}
		#region Properties

		private string m_Description;
		public string Description
		{
			get {return m_Description; }
			set
			{
				m_Description = value;
			}
		}

		#endregion
	}
}
