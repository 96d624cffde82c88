/*
 * A Yes, No or TBA answer, with Uninitialised as the zero default.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	#region AirbagsFittedEnum
	[Serializable()]
	public enum AirbagsFittedEnum
	{
		Uninitialised = 0,

		Yes = 1,

		No = 2,

		TBA = 3


	}
	#endregion AirbagsFittedEnum
}
