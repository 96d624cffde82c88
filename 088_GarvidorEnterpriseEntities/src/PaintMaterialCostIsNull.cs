/*
 * Exposes null checks for five attributes of the inherited m_Attributes table; each getter looks
 * up its literal key and returns true only for a null Value.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PaintMaterialCostIsNull : IsNullHelper
	{
		#region constructor

		public PaintMaterialCostIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool Coefficient
		{
			get
			{ return (m_Attributes["Coefficient"].Value) == null;}
		}
		public bool Constant
		{
			get
			{ return (m_Attributes["Constant"].Value) == null;}
		}
		public bool Manufacturer
		{
			get
			{ return (m_Attributes["Manufacturer"].Value) == null;}
		}
		public bool PaintFinish
		{
			get
			{ return (m_Attributes["PaintFinish"].Value) == null;}
		}
		/// <summary>
		/// A date entry is tested like any other: only null gives true, whatever date is stored.
		/// </summary>
		public bool UpdatedDate
		{
			get
			{ return (m_Attributes["UpdatedDate"].Value) == null;}
		}

		#endregion properties
	}

}
