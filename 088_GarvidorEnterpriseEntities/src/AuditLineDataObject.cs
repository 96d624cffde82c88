/*
 * Carries one audit line (its description, overlap flag, reference and repair time) between its
 * entity and a serializable form. The constructor copies each field only when the entity's null
 * flag is clear, and CopyBack writes the identity and all four fields back.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	///<summary>
	/// Data object class for AuditLine  business entity.
	///</summary>
	[Serializable]
	public class AuditLineDataObject
	{
		private String m_Description;
		/// <summary>
		/// False when the entity marks it null, so an unknown overlap and no overlap look the same
		/// here.
		/// </summary>
		private bool m_IsOverlapped;
		private String m_Reference;
		/// <summary>
		/// A double that is 0.0 when null; for example, a repair time of 1.5 copies through as 1.5
		/// and back.
		/// </summary>
		private double m_RepairTime;

		// -----------------------------------------------------------------------------
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		// -----------------------------------------------------------------------------
		public AuditLineDataObject( AuditLine copyFrom )
		{
			m_OBID = copyFrom.OBID;
			if ( !copyFrom.IsNull.Description ) m_Description = copyFrom.Description;
			if ( !copyFrom.IsNull.IsOverlapped ) m_IsOverlapped = copyFrom.IsOverlapped;
			if ( !copyFrom.IsNull.Reference ) m_Reference = copyFrom.Reference;
			if ( !copyFrom.IsNull.RepairTime ) m_RepairTime = copyFrom.RepairTime;
		}
		// -----------------------------------------------------------------------------
		public AuditLineDataObject() {}

		// -----------------------------------------------------------------------------
		public void CopyBack( AuditLine copyTo )
		{
			// Runs every assignment, so defaults from null source fields overwrite whatever the
			// target entity held.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.IsOverlapped = m_IsOverlapped;
			copyTo.Reference = m_Reference;
			copyTo.RepairTime = m_RepairTime;
		}

		// -----------------------------------------------------------------------------
		public String Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		// -----------------------------------------------------------------------------
		public bool IsOverlapped
		{
			get { return m_IsOverlapped; }
			set { m_IsOverlapped = value; }
		}

		// -----------------------------------------------------------------------------
		public String Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}

		// -----------------------------------------------------------------------------
		public double RepairTime
		{
			get { return m_RepairTime; }
			set { m_RepairTime = value; }
		}



	}
}
