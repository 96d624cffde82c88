/*
 * Passes its attribute table to IsNullHelper but defines no checks, so only the base members
 * apply.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[Serializable()]
	public class Z99GrpMembershipIsNull : IsNullHelper
	{
		public Z99GrpMembershipIsNull(AttributeHashtable attributes):base(attributes)
		{
		}
	}
}
