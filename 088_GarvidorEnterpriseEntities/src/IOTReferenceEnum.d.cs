/*
 * Initial is an alias of Uninitialised, so both names share the value zero.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
	public enum IOTReferenceEnum
	{
		Uninitialised = 0,
		Insured = 1,
		Owner = 2,
		ThirdParty = 3,
		Initial = Uninitialised
	}
}
