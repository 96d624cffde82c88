/*
 * Gives null checks for a case location's dates, code, day counters and vehicle location, each
 * read from the inherited attribute table on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AoCaseLocationIsNull : IsNullHelper
	{
		public AoCaseLocationIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool EntryDate
		{
			get
			{
				return (m_Attributes[ "EntryDate" ].Value == null);

			}

		}
		 public bool LastNotifDate
		{
			get
			{
				return (m_Attributes[ "LastNotifDate" ].Value == null);

			}

		}
		 public bool LocationCode
		{
			get
			{
				return (m_Attributes[ "LocationCode" ].Value == null);

			}

		}
		 /// <summary>
		 /// The three day counters are independent keys; no relation between allowed, left and used
		 /// days is checked.
		 /// </summary>
		 public bool LocationDaysAllowed
		{
			get
			{
				return (m_Attributes[ "LocationDaysAllowed" ].Value == null);

			}

		}
		 /// <summary>
		 /// A LocationDaysLeft of 0 is stored and gives false; only a null Value gives true.
		 /// </summary>
		 public bool LocationDaysLeft
		{
			get
			{
				return (m_Attributes[ "LocationDaysLeft" ].Value == null);

			}

		}
		 public bool LocationDaysUsed
		{
			get
			{
				return (m_Attributes[ "LocationDaysUsed" ].Value == null);

			}

		}
		 public bool VehicleLocation
		{
			get
			{
				return (m_Attributes[ "VehicleLocation" ].Value == null);

			}

		}
		 public bool WithdrawnDate
		{
			get
			{
				return (m_Attributes[ "WithdrawnDate" ].Value == null);

			}

		}

	}
}
