/*
 * Passes an AttributeHashtable to the IsNullHelper base and adds no null-check properties of its
 * own.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class MUARuleResultsIsNull : IsNullHelper
	{
		#region constructor

		public MUARuleResultsIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor
	}

}
