/*
 * Carries one catalogue update log entry as a serializable copy of the business object: its type,
 * status, updated and failed counts and log text. The constructor copies only the fields not
 * flagged null. CopyBack writes all five and the identifier into a target entry.
 */
using System;

namespace Garvidor.CyriNia.Entities
{
	[Serializable()]
	public class AmUpdateLogDataObject
	{
		#region Member Variables


		Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Both enum fields keep their zero value when the source flags them null, and CopyBack
		/// writes that value.
		/// </summary>
		AmUpdateStatusEnum m_AmUpdateStatus;
		AmUpdateTypeEnum m_AmUpdateType;
		/// <summary>
		/// The counts are plain ints with no range check here, and a null count becomes 0. So an
		/// entry with UpdatedReg 12 and FailureReg null returns 12 and 0.
		/// </summary>
		int m_FailureReg;
		int m_UpdatedReg;
		string m_UpdateLog;


		#endregion Member Variables

		#region Constructors

		public AmUpdateLogDataObject(AmUpdateLog copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (! copyFrom.IsNull.AmUpdateType) m_AmUpdateType = copyFrom.AmUpdateType;
			if (! copyFrom.IsNull.UpdatedReg) m_UpdatedReg = copyFrom.UpdatedReg;
			if (! copyFrom.IsNull.FailureReg) m_FailureReg = copyFrom.FailureReg;
			if (! copyFrom.IsNull.AmUpdateStatus) m_AmUpdateStatus = copyFrom.AmUpdateStatus;
			if (! copyFrom.IsNull.UpdateLog) m_UpdateLog = copyFrom.UpdateLog;

		}

		public AmUpdateLogDataObject()
		{
		}


		#endregion Constructors

		#region CopyBack

		/// <summary>
		/// Copy the data back into the original business object
		/// </summary>
		/// <param name="copyTo">The object to copy into</param>
		public void CopyBack(AmUpdateLog copyTo)
		{
			// Overwrites the target's identifier and all five fields.
			copyTo.OID.OBID = m_OBID;

			copyTo.AmUpdateType = m_AmUpdateType;
			copyTo.UpdatedReg = m_UpdatedReg;
			copyTo.FailureReg = m_FailureReg;
			copyTo.AmUpdateStatus = m_AmUpdateStatus;
			copyTo.UpdateLog = m_UpdateLog;
		}
		#endregion CopyBack

		#region Methods

		#endregion Methods

		#region Properties

		public AmUpdateStatusEnum AmUpdateStatus
		{
			get { return m_AmUpdateStatus; }
			set { m_AmUpdateStatus = value; }
		}

		public AmUpdateTypeEnum AmUpdateType
		{
			get { return m_AmUpdateType; }
			set { m_AmUpdateType = value; }
		}

		public int FailureReg
		{
			get { return m_FailureReg; }
			set { m_FailureReg = value; }
		}

		public int UpdatedReg
		{
			get { return m_UpdatedReg; }
			set { m_UpdatedReg = value; }
		}

		public string UpdateLog
		{
			get { return m_UpdateLog; }
			set { m_UpdateLog = value; }
		}



		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#endregion Properties


	} // end of class AmUpdateLogDataObject
} // end of namespace Garvidor.CyriNia.Entities
