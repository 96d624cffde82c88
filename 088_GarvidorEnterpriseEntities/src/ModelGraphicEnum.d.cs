namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// Model Graphic
	/// </summary>
	[Serializable()]
	public enum ModelGraphicEnum
	{
		G2D=1,
		G3D=2,
		G2DIRE=3,
		G3DIRE=4
	}
}
