/*
 * Wraps an attribute table through IsNullHelper but adds no null checks of its own.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class GroupRepairerIsNull : IsNullHelper
	{
		public GroupRepairerIsNull(AttributeHashtable attributes) : base(attributes)
		{}
	}
}
