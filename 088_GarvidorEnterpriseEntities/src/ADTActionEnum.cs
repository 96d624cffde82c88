namespace Garvidor.Enterprise.Entities
{
	using System;
	/// <summary>
	/// Action related to Audit Checks and Audit Rules
	/// </summary>
	[Serializable()]
	public enum ADTActionEnum
	{
		/// <summary>
		/// Actions is not defined
		/// </summary>
		NotAction = 0,
		/// <summary>
		/// Changes the "Last Status Code" of an assessment
		/// </summary>
		ChangeOfStatus = 1,
	}
}
