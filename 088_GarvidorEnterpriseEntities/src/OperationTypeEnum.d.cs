/*
 * Two operation kinds; Sync is zero and is therefore the default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;

	/// <summary>
	/// 
	/// </summary>
	[Serializable()] 
	public enum OperationTypeEnum
	{
		Sync=0,
		Correction=1
	}
}
