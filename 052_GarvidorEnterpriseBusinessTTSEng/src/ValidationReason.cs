namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// The error returned from TTS2 PaintOverlap calls to GenerateFinishRepairTTS2.
	/// </summary>
	public enum TTS2PaintError
	{
		/// <summary>No error</summary>
		Success							=	0,	
		/// <summary>Invalid Project Reference passed in</summary>
		InvalidProjectReference			=	-1,		
		/// <summary>The Data File passed in was corrupt or could not be accessed</summary>
		InvalidDataFile					=	-2,		
		/// <summary>The Panel string passed in was invalid</summary>
		InvalidPanelReference			=	-3,		
		/// <summary>An Internal error has occurred</summary>
		InternalError					=	-4,		
	}

	/// <summary>
	/// Why did the repair cause validation issues
	/// </summary>
	public enum ValidationReason
	{
		/// <summary>is an Assembly work code which was marked as a sub-panel.</summary>
		AssemblySubPanel	= 0,	
		/// <summary>is the last union of an assembly, and must be removed along with related repairs</summary>
		CompletedAssembly	= 1,	
		/// <summary>represents a DMAC which is a different level to its main damage area and must be removed</summary>
		MethodsAdvice		= 2,		
	}
}
