/*
 * Yes is zero, so an unset registration reads Yes, not Unknown.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum VATRegistrationEnum
	{
		Yes				= 0,
		Unknown			= 1,
		No				= 2,
		ChannelIsles	= 3,
		PartiallyRegistered = 4
	}
}
