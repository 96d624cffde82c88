/*
 * Has one member besides the zero default: GlassesRefNo at 1.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

    [Serializable()]
    public enum HubBypassGTypeEnum 
	{
		Uninitialised=0,
		GlassesRefNo = 1,
	}
}
