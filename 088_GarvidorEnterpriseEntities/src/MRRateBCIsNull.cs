/*
 * Has no checks, because MRRateBC declares no attributes; it only passes the table to
 * IsNullHelper.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MRRateBCIsNull : IsNullHelper
	{
		public MRRateBCIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

	}
}
