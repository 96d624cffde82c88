namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Status of the last execution of Checks and Rules
	/// </summary>
	[Serializable()]
	public enum ADTPushStatusEnum
	{
		/// <summary>
		/// Status is unknown
		/// </summary>
		New = 0,
		/// <summary>
		/// Processing
		/// </summary>
		Processing = 1,
		/// <summary>
		/// Processed
		/// </summary>
		Processed = 2,
		NoStatus = New,
		Normal = New
	}
}
