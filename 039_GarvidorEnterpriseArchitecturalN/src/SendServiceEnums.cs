namespace Garvidor.Enterprise.Architectural.Networking
{
    /// <summary>
    /// indicates the dispatching agent to use
    /// </summary>
    public enum DispatchingAgent
    {
        AssessmentService = 0,
        Audit2,
        UserInterface
    }

    /// <summary>
    /// indicates the send strategy to use
    /// </summary>
    public enum SendStrategy
    {
        Internal = 0,
        Hub,
        TTS,
        Audit2
    }
}
