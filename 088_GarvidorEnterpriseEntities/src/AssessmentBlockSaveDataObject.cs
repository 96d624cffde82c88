/*
 * Carries an AssessmentBlockSave entity's Assessment_FK, LockTimestamp, UserIdLock and WAN,
 * together with its identity, in a serializable object. The copying constructor skips fields the
 * entity flags null, and CopyBack assigns all of them, with the identity going through OID.OBID.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AssessmentBlockSaveDataObject
	{
		#region Constructors, Destructor
		public AssessmentBlockSaveDataObject ( AssessmentBlockSave copyFrom )
		{
			m_OBID = copyFrom.OBID;

			// If flagged null, Assessment_FK and UserIdLock stay Guid.Empty and LockTimestamp
			// stays DateTime.MinValue; CopyBack writes those values to the target.
			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.LockTimestamp) m_LockTimestamp = copyFrom.LockTimestamp;
			if (!copyFrom.IsNull.UserIdLock) m_UserIdLock = copyFrom.UserIdLock;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}

		public AssessmentBlockSaveDataObject ( )
		{
		}

		/// <summary>
		/// Nothing here compares LockTimestamp with the current time; the stored value is written
		/// as it stands.
		/// </summary>
		public void CopyBack ( AssessmentBlockSave copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.LockTimestamp = m_LockTimestamp;
			copyTo.UserIdLock = m_UserIdLock;
			copyTo.WAN = m_WAN;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		private Guid m_OBID = Guid.Empty;

		public Guid Assessment_FK
		{
			get { return m_Assessment_FK;}
			set { m_Assessment_FK = value;}
		}
		private Guid m_Assessment_FK;

		public DateTime LockTimestamp
		{
			get { return m_LockTimestamp;}
			set { m_LockTimestamp = value;}
		}
		private DateTime m_LockTimestamp;

		public Guid UserIdLock
		{
			get { return m_UserIdLock;}
			set { m_UserIdLock = value;}
		}
		private Guid m_UserIdLock;

		public string WAN
		{
			get { return m_WAN;}
			set { m_WAN = value;}
		}
		private string m_WAN;

		#endregion


	}
}
