/*
 * Holds who holds a lock and since when; the defaults are None, null and DateTime.MinValue.
 */
using System;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business
{
	public class LockDetails
	{
		public AeeBusRoleTypeEnum LockHolderType = AeeBusRoleTypeEnum.None;
		public string LockHolderDescription = null;
		public DateTime LockTimestamp = DateTime.MinValue;

		public LockDetails()
		{
		}
	}
}
