/*
 * Reports whether each of three attributes in the inherited m_Attributes table has a null Value,
 * using keys that keep their underscores, such as Guide_Number, exactly as written.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class Part_DescriptionIsNull : IsNullHelper
	{
		#region constructor

		public Part_DescriptionIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool Description
		{
			get
			{ return (m_Attributes["Description"].Value) == null;}
		}
		public bool Guide_Number
		{
			get
			{ return (m_Attributes["Guide_Number"].Value) == null;}
		}
		public bool Model_Number
		{
			get
			{ return (m_Attributes["Model_Number"].Value) == null;}
		}

		#endregion properties
	}

}
