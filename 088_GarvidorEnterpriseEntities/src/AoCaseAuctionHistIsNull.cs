/*
 * Reports whether an auction history entry's acceptance flag, creation date, damage description
 * and notes are null in the base's table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseAuctionHistIsNull : IsNullHelper
	{
		public AoCaseAuctionHistIsNull(AttributeHashtable attributes ) : base(attributes){}

		 /// <summary>
		 /// Reports presence only: an AcceptSendAuction stored as false returns false.
		 /// </summary>
		 public bool AcceptSendAuction
		{
			get
			{
				return (m_Attributes[ "AcceptSendAuction" ].Value == null);

			}

		}
		 public bool CreatedDate
		{
			get
			{
				return (m_Attributes[ "CreatedDate" ].Value == null);

			}

		}
		 public bool DamageDescription
		{
			get
			{
				return (m_Attributes[ "DamageDescription" ].Value == null);

			}

		}
		 public bool Notes
		{
			get
			{
				return (m_Attributes[ "Notes" ].Value == null);

			}

		}

	}
}
