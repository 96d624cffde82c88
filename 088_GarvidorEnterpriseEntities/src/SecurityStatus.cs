/*
 * The state of one of a user's security flags (locked, suspended, online only), one byte each in the
 * status string 059's User keeps.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable]
	public enum SecurityStatus : byte
	{
		Enabled		= 0,
		Disabled	= 1
	}
}
