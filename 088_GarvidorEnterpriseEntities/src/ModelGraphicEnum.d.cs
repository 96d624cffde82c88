/*
 * Graphic kinds numbered from 1, so a default zero matches no member.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// Model Graphic
	/// </summary>
	[Serializable()]
	public enum ModelGraphicEnum
	{
		Photo2D=1,
		Graphic3D=2,
		Graphic2DIRE=3,
		Graphic3DIRE=4
	}
}
