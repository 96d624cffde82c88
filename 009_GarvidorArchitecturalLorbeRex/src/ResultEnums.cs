using System;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Describes the return codes from the Exporter DLL.
	/// </summary>
	[Serializable]
	public enum ExportResultEnum : int
	{
		OK,
		ValidationError,
		ConfigurationError,
		UnexpectedError
	}

	/// <summary>
	/// Describes the return codes from the Importor DLL.
	/// </summary>
	[Serializable]
	public enum ImportResultEnum : int
	{
		OK,
		AckSequenceError,
		QueueEmpty,
		UnexpectedError,
		ConfigurationError,
		ValidationError
	}
}
