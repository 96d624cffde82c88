/*
 * Gives null checks for the auction acceptance flag and the price and value attributes of a case
 * auction.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseAuctionIsNull : IsNullHelper
	{
		public AoCaseAuctionIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool AcceptSendAuction
		{
			get
			{
				return (m_Attributes[ "AcceptSendAuction" ].Value == null);

			}

		}
		 /// <summary>
		 /// A BasePrice of 0 still counts as present and gives false.
		 /// </summary>
		 public bool BasePrice
		{
			get
			{
				return (m_Attributes[ "BasePrice" ].Value == null);

			}

		}
		 public bool CalculationValueExcVat
		{
			get
			{
				return (m_Attributes[ "CalculationValueExcVat" ].Value == null);

			}

		}
		 public bool MarketValue
		{
			get
			{
				return (m_Attributes[ "MarketValue" ].Value == null);

			}

		}
		 /// <summary>
		 /// The percentage is not range-checked; only its nullness is reported.
		 /// </summary>
		 public bool MarketValuePercent
		{
			get
			{
				return (m_Attributes[ "MarketValuePercent" ].Value == null);

			}

		}

	}
}
