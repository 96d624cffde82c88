/*
 * Commercial or NonCommercial registration, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	/// <summary>
	/// 
	/// </summary>
	[Serializable()]
	public enum RegistrationTypeEnum
	{
		Unknown=0,
		Commercial=1,
		NonCommercial=2
	}
}
