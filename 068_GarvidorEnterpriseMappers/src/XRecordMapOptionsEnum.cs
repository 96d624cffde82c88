/*
 * Bit flags for record mapping; Default has value 1, the same flag as UseUKModelOptions.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;

    [Flags]
    public enum XRecordMapOptionsEnum
    {
        UseUKModelOptions = 1,
        UseCurrencyConversion = 2,
        UseXMLOutputFormat = 4,
        UseBMSModelOptions = 8,
        PadMigration = 16,
        Default = 1
    }
}
