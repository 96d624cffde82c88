/*
 * Lifecycle states of a terminal id, numbered 0 to 11, with Unknown as the zero default.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TerminalIdStatusEnum
	{
		Unknown						= 0,
		OnOrder						= 1,
		Live						= 2,
		Suspended					= 3,
		Terminated					= 4,
		Stolen						= 5,
		NotInUse					= 6,
		Moved						= 7,
		NeverUsedCancelledOrder		= 8,
		AuditCode					= 9,
		ZendarexStatCode				= 10,
		AwaitingUpgrade				= 11
	}
}
