/*
 * Holds the labour totals of an estimate as a serializable copy of an ATLabourTotal record. The
 * constructor takes OBID and each value that is not null. CopyBack writes all six values and the
 * identity onto a target record. Values that were null arrive as 0.0, or as the value 0 for
 * TotalType, and are written back that way.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	[Serializable]
	public class ATLabourTotalDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		/// <summary>
		/// Each total is copied as stored. Nothing here derives TotalTime or Cost from RepairTime,
		/// Overlap or Opinion, so changing one does not update the others.
		/// </summary>
		private double m_Cost;
		private double m_Opinion;
		private double m_Overlap;
		private double m_RepairTime;
		private double m_TotalTime;
		private LabourTotalTypeEnum m_TotalType;
		
		public ATLabourTotalDataObject(ATLabourTotal copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Cost) m_Cost = copyFrom.Cost;
			if (!copyFrom.IsNull.Opinion) m_Opinion = copyFrom.Opinion;
			if (!copyFrom.IsNull.Overlap) m_Overlap = copyFrom.Overlap;
			if (!copyFrom.IsNull.RepairTime) m_RepairTime = copyFrom.RepairTime;
			if (!copyFrom.IsNull.TotalTime) m_TotalTime = copyFrom.TotalTime;
			if (!copyFrom.IsNull.TotalType) m_TotalType = copyFrom.TotalType;
		}
		
		public ATLabourTotalDataObject()
		{}
		
		/// <summary>
		/// Runs no check first. On an object made by the parameterless constructor, it writes
		/// Guid.Empty and zeros onto the record.
		/// </summary>
		public void CopyBack(ATLabourTotal copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Cost = m_Cost;
			copyTo.Opinion = m_Opinion;
			copyTo.Overlap = m_Overlap;
			copyTo.RepairTime = m_RepairTime;
			copyTo.TotalTime = m_TotalTime;
			copyTo.TotalType = m_TotalType;
		}

		public double Cost
		{
			get { return m_Cost; }
			set { m_Cost = value; }
		}

		public double Opinion
		{
			get { return m_Opinion; }
			set { m_Opinion = value; }
		}

		public double Overlap
		{
			get { return m_Overlap; }
			set { m_Overlap = value; }
		}

		public double RepairTime
		{
			get { return m_RepairTime; }
			set { m_RepairTime = value; }
		}

		public double TotalTime
		{
			get { return m_TotalTime; }
			set { m_TotalTime = value; }
		}

		public LabourTotalTypeEnum TotalType
		{
			get { return m_TotalType; }
			set { m_TotalType = value; }
		}
	}
}
