namespace Garvidor.Common.EnumFiltering
{
    /// <summary>
    /// Whether the countries of an EnumFilterAttribute are included or excluded.
    /// </summary>
    public enum EnumFilterType
    {
        Include = 0,
        Exclude = 1
    }
}
