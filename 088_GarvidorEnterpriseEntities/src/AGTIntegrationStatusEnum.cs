namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Status of the Web Service's execution
	/// </summary>
	[Serializable()]
	public enum AGTIntegrationStatusEnum
	{
		/// <summary>
		/// Succesfull execution
		/// </summary>
		Success = 1,
		/// <summary>
		/// Execution finished with errors
		/// </summary>
		Error = 2,
		/// <summary>
		/// Error on execution, will be processed again in next run
		/// </summary>
		ReTry = 3,
		/// <summary>
		/// Status is UnKnown
		/// </summary>
		Unknown = 4,

	}
}
