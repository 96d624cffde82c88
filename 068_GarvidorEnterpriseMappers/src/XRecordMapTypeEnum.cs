namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// This enum indicates how the document should be mapped to an X record.
    /// </summary>
    public enum XRecordMapTypeEnum
    {
        LanteTro,
        ZendarexGraphics,
        ModelOptions
    }
}
