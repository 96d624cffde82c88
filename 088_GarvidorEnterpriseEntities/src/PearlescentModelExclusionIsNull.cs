/*
 * Reports whether the ModelSheetPrefix entry in the m_Attributes table inherited from IsNullHelper
 * has a null Value, re-reading it on each access.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class PearlescentModelExclusionIsNull : IsNullHelper
	{
		#region constructor

		public PearlescentModelExclusionIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool ModelSheetPrefix
		{
			get
			{ return (m_Attributes["ModelSheetPrefix"].Value) == null;}
		}

		#endregion properties
	}

}
