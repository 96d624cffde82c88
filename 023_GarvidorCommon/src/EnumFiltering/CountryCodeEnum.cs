using System;

namespace Garvidor.Common.EnumFiltering
{
    /// <summary>
    /// Countries that enumeration members can be filtered by.
    /// </summary>
    [Flags]
    public enum CountryCodeEnum
    {
        None = 0,
        AU = 1,
        IN = 2,
        IE = 4,
        UK = 8,
        ZA = 16,
        PT = 32,
        ES = 64,
        BR = 128,
        MX = 256,
        AE = 512,
        CR = 1024,
        SG = 2048,
        MT = 4096,
        All = 8191
    }
}
