namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Status of the Web Services' Requests
	/// </summary>
	[Serializable()]
	public enum AGTRequestStatusEnum
	{
		Success = 1,
		Error = 2
	}
}
