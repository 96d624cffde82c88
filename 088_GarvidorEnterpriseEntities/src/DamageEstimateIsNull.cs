/*
 * Ten bool properties report which attributes are null. Each indexes the inherited m_Attributes
 * table with a key equal to its own name and compares that entry's Value with null, recomputed on
 * every read.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable()]
	public class DamageEstimateIsNull : IsNullHelper
	{
		public DamageEstimateIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool CompletionDate
		{
			get
			{
				return	m_Attributes["CompletionDate"].Value == null;
			}
		}
		
		/// <summary>
		/// A stored factor of 0 is a value, not null, so this returns false for it.
		/// </summary>
		public bool ConvFac
		{
			get
			{
				return	m_Attributes["ConvFac"].Value == null;
			}
		}
		
		public bool ConvFacDate
		{
			get
			{
				return	m_Attributes["ConvFacDate"].Value == null;
			}
		}
		
		public bool DeprecValue
		{
			get
			{
				return	m_Attributes["DeprecValue"].Value == null;
			}
		}
		
		public bool EstimateDescription
		{
			get
			{
				return	m_Attributes["EstimateDescription"].Value == null;
			}
		}
		
		/// <summary>
		/// Key and property share the name ExchangeRateEr exactly; rename both together or the
		/// lookup targets another key.
		/// </summary>
		public bool ExchangeRateEr
		{
			get
			{
				return	m_Attributes["ExchangeRateEr"].Value == null;
			}
		}
		
		public bool InpartCalc
		{
			get
			{
				return	m_Attributes["InpartCalc"].Value == null;
			}
		}
		
		public bool PaymentDate
		{
			get
			{
				return	m_Attributes["PaymentDate"].Value == null;
			}
		}
		
		public bool PayRepair
		{
			get
			{
				return	m_Attributes["PayRepair"].Value == null;
			}
		}
		
		public bool ReScheduleDate
		{
			get
			{
				return	m_Attributes["ReScheduleDate"].Value == null;
			}
		}
	}
}
