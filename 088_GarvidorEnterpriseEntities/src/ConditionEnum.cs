using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for ConditionEnum.
	/// </summary>
	[Serializable]
	public enum ConditionEnum
	{
		/// <summary>
		/// As New
		/// </summary>
		AsNew = 3,
		/// <summary>
		/// Satisfactory
		/// </summary>
		Satisfactory = 2,
		/// <summary>
		/// Poor
		/// </summary>
		Poor = 1,
		/// <summary>
		/// Good
		/// </summary>
		Good = 0	
	};
}
