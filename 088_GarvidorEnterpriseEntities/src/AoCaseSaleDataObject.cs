/*
 * Copies a case sale record out of an AoCaseSale into a serializable object: the auction and sold
 * values, the online bid identifier, the repair type and the saved date. CopyBack returns them to
 * a target entity.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities {
	[Serializable]
	public class AoCaseSaleDataObject
	{
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		private Currency m_AuctionValue;
		private string m_EaseOnlineBidID;
		private AoRepairTypeEnum m_RepairType;
		private DateTime m_SavedDate;
		private Currency m_SoldValue;

		/// <summary>
		/// Fields null in the source keep their defaults: EaseOnlineBidID stays null, SavedDate
		/// stays DateTime.MinValue, and the Currency and enum fields keep their default values.
		/// </summary>
		public AoCaseSaleDataObject(AoCaseSale copyFrom)
		{
			OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.AuctionValue) m_AuctionValue = copyFrom.AuctionValue;
			if (!copyFrom.IsNull.EaseOnlineBidID) m_EaseOnlineBidID = copyFrom.EaseOnlineBidID;
			if (!copyFrom.IsNull.RepairType) m_RepairType = copyFrom.RepairType;
			if (!copyFrom.IsNull.SavedDate) m_SavedDate = copyFrom.SavedDate;
			if (!copyFrom.IsNull.SoldValue) m_SoldValue = copyFrom.SoldValue;
		}
		public AoCaseSaleDataObject()
		{
		}

		/// <summary>
		/// Writes AuctionValue and SoldValue back as they stand. A sale copied before a value was
		/// recorded returns the Currency default in that field.
		/// </summary>
		public void CopyBack(AoCaseSale copyTo)
		{
			copyTo.OID.OBID = OBID;
			copyTo.AuctionValue = m_AuctionValue;
			copyTo.EaseOnlineBidID = m_EaseOnlineBidID;
			copyTo.RepairType = m_RepairType;
			copyTo.SavedDate = m_SavedDate;
			copyTo.SoldValue = m_SoldValue;
		}

		public Currency AuctionValue
		{
			get { return m_AuctionValue; }
			set { m_AuctionValue = value; }
		}

		public string EaseOnlineBidID
		{
			get { return m_EaseOnlineBidID; }
			set { m_EaseOnlineBidID = value; }
		}

		public AoRepairTypeEnum RepairType
		{
			get { return m_RepairType; }
			set { m_RepairType = value; }
		}

		public DateTime SavedDate
		{
			get { return m_SavedDate; }
			set { m_SavedDate = value; }
		}

		public Currency SoldValue
		{
			get { return m_SoldValue; }
			set { m_SoldValue = value; }
		}

	}
}
