/*
 * Exposes null checks for seven attributes read from the inherited m_Attributes table; each getter
 * indexes a literal key and returns true only when that entry's Value is null.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class PartPriceIsNull : IsNullHelper
	{
		#region constructor

		public PartPriceIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool CatRef
		{
			get
			{ return (m_Attributes["CatRef"].Value) == null;}
		}
		/// <summary>
		/// StartPrice and EndPrice are read separately, so one can be null while the other holds a
		/// value.
		/// </summary>
		public bool EndPrice
		{
			get
			{ return (m_Attributes["EndPrice"].Value) == null;}
		}
		public bool LastUpdate
		{
			get
			{ return (m_Attributes["LastUpdate"].Value) == null;}
		}
		public bool ManufacturerID
		{
			get
			{ return (m_Attributes["ManufacturerID"].Value) == null;}
		}
		public bool OEMPartNumber
		{
			get
			{ return (m_Attributes["OEMPartNumber"].Value) == null;}
		}
		public bool Price
		{
			get
			{ return (m_Attributes["Price"].Value) == null;}
		}
		public bool StartPrice
		{
			get
			{ return (m_Attributes["StartPrice"].Value) == null;}
		}

		#endregion properties
	}

}
