/*
 * Moves a dated rate value between its stored entity and a serializable object. The entity
 * constructor always copies OBID, and copies StartDate and Value only when they are not flagged
 * null. CopyBack writes all three back without checks.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
	#region AuditRateParameterValue

	/// <summary>A wrapper class for Garvidor.AuditEntities.AuditRateParameterValue that can be used to return an empty AuditRateParameterValue object or a deep copy of a given AuditRateParameterValue</summary>
	[Serializable]
	public class AuditRateParameterValueDataObject
	{
		public AuditRateParameterValueDataObject(){}
		public void CopyBack(AuditRateParameterValue copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.StartDate = m_StartDate;
			copyTo.Value = m_Value;
		}
		public AuditRateParameterValueDataObject(AuditRateParameterValue copyFrom)
		{
			m_OBID = copyFrom.OBID;
		
			// A null StartDate leaves DateTime.MinValue and a null Value leaves 0.0, and CopyBack
			// then writes those defaults back onto the entity.
			if ( !copyFrom.IsNull.StartDate ) m_StartDate = copyFrom.StartDate;
			if ( !copyFrom.IsNull.Value ) m_Value = copyFrom.Value;
		}
		private Guid m_OBID = Guid.Empty;
		public Guid OBID{get{return m_OBID;}set{m_OBID = value;}}
		#region Table Columns
		private DateTime m_StartDate;
		public DateTime StartDate
		{
			get
			{
				return m_StartDate;
			}
			set
			{
				m_StartDate = value;
			}
		}
		private double m_Value;
		public double Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				m_Value = value;
			}
		}
		#endregion
	}

	#endregion
}
