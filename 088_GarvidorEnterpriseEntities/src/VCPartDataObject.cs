/*
 * Holds a serializable snapshot of a VCPart's identifier and six scalar fields, kept in private
 * fields behind plain get/set properties. The copy constructor fills it from an entity, and
 * CopyBack writes the stored values onto a target entity, so an entity can be turned into this
 * object and back. No value is validated or converted in either direction.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.EntityManagement;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data Object class for entity VCPart
	/// </summary> 
	[Serializable]
	public class VCPartDataObject
	{
		private System.Guid m_OBID = System.Guid.Empty;

		/// <summary>
		/// OBID is read without a check, but each other field is taken only when copyFrom's IsNull
		/// flag for it is false. A skipped field keeps its type default, so a null RegNum leaves
		/// m_RegNum at 0. A null copyFrom throws NullReferenceException on the first access.
		/// </summary>
		public VCPartDataObject(VCPart copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.GuideNumber) m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			if (!copyFrom.IsNull.RegNum) m_RegNum = copyFrom.RegNum;
			if (!copyFrom.IsNull.RegOrder) m_RegOrder = copyFrom.RegOrder;
			if (!copyFrom.IsNull.RepairMethod) m_RepairMethod = copyFrom.RepairMethod;
			if (!copyFrom.IsNull.VCStatus) m_VCStatus = copyFrom.VCStatus;
		}

		/// <summary>
		/// Produces an object with OBID at Guid.Empty and every other field at its default, to be
		/// filled through the properties.
		/// </summary>
		public VCPartDataObject() 
		{
		}

		/// <summary>
		/// Assigns every stored value with no null checks, so a field skipped by the copy
		/// constructor is written as its default. The identifier goes to copyTo.OID.OBID, not to an
		/// OBID property.
		/// </summary>
		public void CopyBack(VCPart copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RegNum = m_RegNum;
			copyTo.RegOrder = m_RegOrder;
			copyTo.RepairMethod = m_RepairMethod;
			copyTo.VCStatus = m_VCStatus;
		}

		public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		private int m_GuideNumber;
		private int m_ReferenceSequence;
		private int m_RegNum;
		private int m_RegOrder;
		private RepairMethodEnum m_RepairMethod;
		private VCStatusEnum m_VCStatus;

		public int GuideNumber { get { return m_GuideNumber; } set { m_GuideNumber = value; } }
		public int ReferenceSequence { get { return m_ReferenceSequence; } set { m_ReferenceSequence = value; } }
		public int RegNum { get { return m_RegNum; } set { m_RegNum = value; } }
		public int RegOrder { get { return m_RegOrder; } set { m_RegOrder = value; } }
		public RepairMethodEnum RepairMethod { get { return m_RepairMethod; } set { m_RepairMethod = value; } }
		public VCStatusEnum VCStatus { get { return m_VCStatus; } set { m_VCStatus = value; } }
	}
}
