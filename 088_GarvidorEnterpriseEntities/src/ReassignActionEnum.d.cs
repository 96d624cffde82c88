/*
 * Combinable flags; ActivateIfComplete | UpdateCreatorSiteId is 3, and zero sets none.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	[Serializable()]
    [Flags()]
	public enum ReassignActionEnum
	{
		Uninitialised = 0,
        ActivateIfComplete = 1,
        UpdateCreatorSiteId = 2
	}
}
