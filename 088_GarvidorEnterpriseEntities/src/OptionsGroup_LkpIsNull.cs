/*
 * Reports whether each of four lookup attributes in the inherited m_Attributes table has a null
 * Value, and each property reads its own literal key on every access.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class OptionsGroup_LkpIsNull : IsNullHelper
	{
		#region constructor

		/// <summary>
		/// Forwards the table to the IsNullHelper base unchanged.
		/// </summary>
		public OptionsGroup_LkpIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool GroupCode
		{
			get
			{ return (m_Attributes["GroupCode"].Value) == null;}
		}
		public bool Manufacturer
		{
			get
			{ return (m_Attributes["Manufacturer"].Value) == null;}
		}
		public bool Model
		{
			get
			{ return (m_Attributes["Model"].Value) == null;}
		}
		public bool OptionCode
		{
			get
			{ return (m_Attributes["OptionCode"].Value) == null;}
		}

		#endregion properties
	}

}
