/*
 * Direction of a service, send or receive, zero when unset.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum ServiceType
	{
		Uninitialised = 0,
		Send = 1,
		Receive = 2,
	}
}
