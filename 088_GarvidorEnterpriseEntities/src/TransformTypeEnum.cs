/*
 * Transform kinds: two bridge roles and three GalvoVan variants, with zero meaning uninitialised.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public enum TransformTypeEnum
	{
		UnInitialised		= 0,
		BridgeServer		= 1,
		BridgeClient		= 2,
        GalvoVan            = 3,
        GalvoVanPull        = 4,
        GalvoVanInput       = 5,
        
	}
}
