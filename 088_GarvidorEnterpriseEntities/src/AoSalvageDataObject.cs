/*
 * Copies a salvage assessment out of an AoSalvage: the linked assessment key, commercial, market
 * and estimated repair values, repairable flag, notes, evaluation notes and user signature bytes.
 * CopyBack writes every one of them to a target entity. Null source fields stay at their defaults
 * here and go back as those defaults.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoSalvageDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Holds the linked assessment's Guid; when the source key is null it stays Guid.Empty.
		/// </summary>
		private Guid m_Assessment_FK;
		private Currency m_CommercialValue;
		private Currency m_EstimatedRepairTotal;
		private string m_EvaluationNotes;
		private string m_Notes;
		private bool m_Repairable;
		/// <summary>
		/// The getter and setter pass this array reference as is, without copying it. A null
		/// signature in the source stays null.
		/// </summary>
		private byte[] m_UserSignature;
		private Currency m_VehicleMarketValue;

		/// <summary>
		/// A null Repairable in the source reads as false here, the same value as a vehicle
		/// recorded as not repairable.
		/// </summary>
		public AoSalvageDataObject(AoSalvage copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.CommercialValue) m_CommercialValue = copyFrom.CommercialValue;
			if (!copyFrom.IsNull.EstimatedRepairTotal) m_EstimatedRepairTotal = copyFrom.EstimatedRepairTotal;
			if (!copyFrom.IsNull.EvaluationNotes) m_EvaluationNotes = copyFrom.EvaluationNotes;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.Repairable) m_Repairable = copyFrom.Repairable;
			if (!copyFrom.IsNull.UserSignature) m_UserSignature = copyFrom.UserSignature;
			if (!copyFrom.IsNull.VehicleMarketValue) m_VehicleMarketValue = copyFrom.VehicleMarketValue;
		}
		public AoSalvageDataObject()
		{
		}

		/// <summary>
		/// Writes all eight values and the identifier. A missing Assessment_FK goes back as
		/// Guid.Empty, and a missing signature goes back as null.
		/// </summary>
		public void CopyBack(AoSalvage copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.CommercialValue = m_CommercialValue;
			copyTo.EstimatedRepairTotal = m_EstimatedRepairTotal;
			copyTo.EvaluationNotes = m_EvaluationNotes;
			copyTo.Notes = m_Notes;
			copyTo.Repairable = m_Repairable;
			copyTo.UserSignature = m_UserSignature;
			copyTo.VehicleMarketValue = m_VehicleMarketValue;
		}

		public Guid Assessment_FK
		{
			get { return m_Assessment_FK; }
			set { m_Assessment_FK = value; }
		}

		public Currency CommercialValue
		{
			get { return m_CommercialValue; }
			set { m_CommercialValue = value; }
		}

		public Currency EstimatedRepairTotal
		{
			get { return m_EstimatedRepairTotal; }
			set { m_EstimatedRepairTotal = value; }
		}

		public string EvaluationNotes
		{
			get { return m_EvaluationNotes; }
			set { m_EvaluationNotes = value; }
		}

		public string Notes
		{
			get { return m_Notes; }
			set { m_Notes = value; }
		}

		public bool Repairable
		{
			get { return m_Repairable; }
			set { m_Repairable = value; }
		}

		public byte[] UserSignature
		{
			get { return m_UserSignature; }
			set { m_UserSignature = value; }
		}

		public Currency VehicleMarketValue
		{
			get { return m_VehicleMarketValue; }
			set { m_VehicleMarketValue = value; }
		}

	}
}
