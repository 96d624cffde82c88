/*
 * Hands its AttributeHashtable to the IsNullHelper base and declares no null-check properties of
 * its own.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class NonCustomerIsNull : IsNullHelper
	{
		#region constructor

		public NonCustomerIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor
	}

}
