/*
 * Copies an MDMaster_Lkp row's OBID, Description and MDTypeEnum Type into serializable fields.
 * Description and Type are taken only when the row's IsNull flag for each is clear. CopyBack
 * writes all three back, the OBID through OID.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for MDMaster_LkpDataObject.
	/// </summary>
	/// <remarks>
	/// This class represents the MDMaster_Lkp data object.
	/// </remarks>
	[Serializable]
	public class MDMaster_LkpDataObject
	{


		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;}
		}

		public MDMaster_LkpDataObject(MDMaster_Lkp copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			// A null Type leaves m_Type at the enum's zero member, and CopyBack writes that
			// member, not a null.
			if (!copyFrom.IsNull.Type) m_Type = copyFrom.Type;
		}

		public MDMaster_LkpDataObject()
		{
		}

		public void CopyBack(MDMaster_Lkp copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Type = m_Type;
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

		private MDTypeEnum m_Type;
		public MDTypeEnum Type
		{
			get {return m_Type; }
			set
			{
				m_Type = value;
			}
		}

		#endregion
	}
}
