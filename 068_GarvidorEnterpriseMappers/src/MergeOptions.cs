/*
 * Combinable merge flags; Default is zero, so it sets no flag.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;

    [Flags]
    public enum MergeOptions
    {
        Default = 0,
        MergeNulls = 1,
        OverwriteOnlyNulls = 2
    }
}
