/*
 * Carries the auction values of an AoCaseAuction record, a send flag and four Currency amounts,
 * with its OBID as a serializable snapshot. The data constructor skips values the record flags
 * null, so they keep their defaults, and CopyBack writes every field back in one pass.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseAuctionDataObject
	{
		private bool m_AcceptSendAuction;
		private Currency m_BasePrice;
		private Currency m_CalculationValueExcVat;
		private Currency m_MarketValue;
		/// <summary>
		/// MarketValuePercent is held as a Currency like the amounts beside it. No field here is
		/// computed from another, so BasePrice, CalculationValueExcVat, MarketValue and the percent
		/// are each copied exactly as stored.
		/// </summary>
		private Currency m_MarketValuePercent;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoCaseAuctionDataObject(AoCaseAuction copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// When AcceptSendAuction is flagged null on the record, the field stays false and
			// CopyBack later assigns false to the entity.
			if (!copyFrom.IsNull.AcceptSendAuction) m_AcceptSendAuction = copyFrom.AcceptSendAuction;
			if (!copyFrom.IsNull.BasePrice) m_BasePrice = copyFrom.BasePrice;
			if (!copyFrom.IsNull.CalculationValueExcVat) m_CalculationValueExcVat = copyFrom.CalculationValueExcVat;
			if (!copyFrom.IsNull.MarketValue) m_MarketValue = copyFrom.MarketValue;
			if (!copyFrom.IsNull.MarketValuePercent) m_MarketValuePercent = copyFrom.MarketValuePercent;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseAuctionDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseAuction copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AcceptSendAuction = m_AcceptSendAuction;
			copyTo.BasePrice = m_BasePrice;
			copyTo.CalculationValueExcVat = m_CalculationValueExcVat;
			copyTo.MarketValue = m_MarketValue;
			copyTo.MarketValuePercent = m_MarketValuePercent;
		}
		public bool AcceptSendAuction
		{
			get { return m_AcceptSendAuction; }
			set { m_AcceptSendAuction = value; }
		}
		public Currency BasePrice
		{
			get { return m_BasePrice; }
			set { m_BasePrice = value; }
		}
		public Currency CalculationValueExcVat
		{
			get { return m_CalculationValueExcVat; }
			set { m_CalculationValueExcVat = value; }
		}
		public Currency MarketValue
		{
			get { return m_MarketValue; }
			set { m_MarketValue = value; }
		}
		public Currency MarketValuePercent
		{
			get { return m_MarketValuePercent; }
			set { m_MarketValuePercent = value; }
		}
	}
}
