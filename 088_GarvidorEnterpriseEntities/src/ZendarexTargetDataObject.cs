/*
 * Carries one target request record between its entity and a serializable form. The record holds
 * an external id, an auto-authorise string, created and executed dates, a process state, request
 * and response text, a status string and a points total. The constructor always copies the
 * identity, but copies each other field only when the entity's null flag is clear. CopyBack writes
 * all ten values back with no checks, so nulls return as defaults: Guid.Empty, null strings,
 * DateTime.MinValue, enum value 0 and 0.0.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for ZendarexTarget  business entity.
	///</summary>
	[Serializable]
	public class ZendarexTargetDataObject
	{
		/// <summary>
		/// A second Guid, separate from OBID; it defaults to Guid.Empty when the entity marks it
		/// null.
		/// </summary>
		private Guid m_ZendarexTargetId;
		private String m_AutoAuthorise;
		private DateTime m_CreatedDate;
		/// <summary>
		/// An entity with no ExecutedDate leaves this at DateTime.MinValue, which CopyBack then
		/// assigns back.
		/// </summary>
		private DateTime m_ExecutedDate;
		/// <summary>
		/// Defaults to the enum value 0 if the entity's state is null.
		/// </summary>
		private AsyncProcStateEnum m_ProcessStatus;
		private String m_Request;
		private String m_Response;
		private String m_Status;
		/// <summary>
		/// Stored as a double, so fractional points survive the copy; it is 0.0 when the entity has
		/// none.
		/// </summary>
		private double m_TotalPoints;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public ZendarexTargetDataObject( ZendarexTarget copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.ZendarexTargetId ) m_ZendarexTargetId = copyFrom.ZendarexTargetId;
			if ( !copyFrom.IsNull.AutoAuthorise ) m_AutoAuthorise = copyFrom.AutoAuthorise;
			if ( !copyFrom.IsNull.CreatedDate ) m_CreatedDate = copyFrom.CreatedDate;
			if ( !copyFrom.IsNull.ExecutedDate ) m_ExecutedDate = copyFrom.ExecutedDate;
			if ( !copyFrom.IsNull.ProcessStatus ) m_ProcessStatus = copyFrom.ProcessStatus;
			if ( !copyFrom.IsNull.Request ) m_Request = copyFrom.Request;
			if ( !copyFrom.IsNull.Response ) m_Response = copyFrom.Response;
			if ( !copyFrom.IsNull.Status ) m_Status = copyFrom.Status;
			if ( !copyFrom.IsNull.TotalPoints ) m_TotalPoints = copyFrom.TotalPoints;
		}
		// -----------------------------------------------------------------------------
		public ZendarexTargetDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( ZendarexTarget copyTo )
		{
			copyTo.OID.OBID = m_OBID;
			// Both Guids are written: OBID through OID, and this one through its own property.
			copyTo.ZendarexTargetId = m_ZendarexTargetId;
			copyTo.AutoAuthorise = m_AutoAuthorise;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.ExecutedDate = m_ExecutedDate;
			copyTo.ProcessStatus = m_ProcessStatus;
			copyTo.Request = m_Request;
			copyTo.Response = m_Response;
			copyTo.Status = m_Status;
			copyTo.TotalPoints = m_TotalPoints;
		}

		// -----------------------------------------------------------------------------
		public Guid ZendarexTargetId
		{
			get { return m_ZendarexTargetId; }
			set { m_ZendarexTargetId = value; }
		}

		// -----------------------------------------------------------------------------
		public String AutoAuthorise
		{
			get { return m_AutoAuthorise; }
			set { m_AutoAuthorise = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime CreatedDate
		{
			get { return m_CreatedDate; }
			set { m_CreatedDate = value; }
		}

		// -----------------------------------------------------------------------------
		public DateTime ExecutedDate
		{
			get { return m_ExecutedDate; }
			set { m_ExecutedDate = value; }
		}

		// -----------------------------------------------------------------------------
		public AsyncProcStateEnum ProcessStatus
		{
			get { return m_ProcessStatus; }
			set { m_ProcessStatus = value; }
		}

		// -----------------------------------------------------------------------------
		public String Request
		{
			get { return m_Request; }
			set { m_Request = value; }
		}

		// -----------------------------------------------------------------------------
		public String Response
		{
			get { return m_Response; }
			set { m_Response = value; }
		}

		// -----------------------------------------------------------------------------
		public String Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}

		// -----------------------------------------------------------------------------
		public double TotalPoints
		{
			get { return m_TotalPoints; }
			set { m_TotalPoints = value; }
		}



	}
}
