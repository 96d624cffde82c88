/*
 * Carries an AeeSchedule_HubQueue entry, its key and NextRunTime, in serializable form. It is
 * filled from the entity by the constructor and written back by CopyBack.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeSchedule_HubQueueDataObject - data object serialiazable version of AeeSchedule_HubQueue entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeSchedule_HubQueueDataObject
	{
		/// <summary>
		/// A null NextRunTime on the source leaves DateTime.MinValue here, and CopyBack writes that
		/// value.
		/// </summary>
		private  DateTime m_NextRunTime = DateTime.MinValue;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeSchedule_HubQueueDataObject(AeeSchedule_HubQueue copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.NextRunTime) m_NextRunTime = copyFrom.NextRunTime;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeSchedule_HubQueueDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeSchedule_HubQueue copyTo)
		{
			// The key goes through the target's OID, and NextRunTime follows unconditionally.
			copyTo.OID.OBID = m_OBID;
			copyTo.NextRunTime = m_NextRunTime;
		}

		/// <summary>
		/// Property to return NextRunTime
		/// </summary>
		public  DateTime NextRunTime
		{
			get{ return m_NextRunTime; }
			set{ m_NextRunTime = value; }
		}

	}
}
