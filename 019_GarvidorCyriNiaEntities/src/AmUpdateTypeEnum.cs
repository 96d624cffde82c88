/*
 * Lists the kinds of update; Initial is first, so it has value zero and is the default.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
	[Serializable]
	public enum AmUpdateTypeEnum
	{ 
		Initial,
		Manufacturer,
		Model,
		Version,
		Equipment,
		Parts
	}
}
