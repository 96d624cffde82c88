/*
 * Source filter results; Uninitialised is 0 and the others are numbered implicitly from 1 to 4.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
   
	[Serializable]
	public enum ZendarexSourceFilterResultEnum
	{
		Uninitialised = 0,
		Substitute,
		ExportOnly,
		DontSubstitute,
		DontUseZendarexSource
	}
}
