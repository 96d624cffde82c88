using System;

namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// The codes for Corrosion Protection
	/// </summary>
	[Flags]
	[Serializable()]
	public enum CorProtEnum
	{
		None	= 0,
		CW		= 1,
		UV		= 2,
		UW		= 4
	}
}
