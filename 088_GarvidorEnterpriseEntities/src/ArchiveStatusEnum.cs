/*
 * Archiving outcome; Uninitialised is 0, the value an unset field holds.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	[Serializable()]
	public enum ArchiveStatusEnum
	{
		Uninitialised = 0,
		ArchivedOK = 1,
		Error = 2,

	}
}
