namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// State of the Process.
	/// </summary>
	[Serializable]
	public enum AsyncProcStateEnum
	{
		/// <summary>
		/// Process is pending for processing
		/// </summary>
		Pending = 0,

		/// <summary>
		/// Process is already processed
		/// </summary>
		Processed = 1,

		/// <summary>
		/// Process had an error trying to process
		/// </summary>
		Error = 3,

		/// <summary>
		/// Process failed trying to process
		/// </summary>
		Failed = 2,

        Non = 4
	}
}
