namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// Summary description for CVWeight.
	/// </summary>
	[Serializable()]
	public enum CVWeightEnum
	{
		/// <summary>
		/// Uninitialised
		/// </summary>
		Uninitialised = 0,
		/// <summary>
		/// GCW
		/// </summary>
		GCW,
		/// <summary>
		/// GVW
		/// </summary>
		GVW,		
		/// <summary>
		/// GTW
		/// </summary>
		GTW,
		// members the x-record mapper (068) uses
		Light = 4,
		Medium = 5,
		Heavy = 6
	};
}
