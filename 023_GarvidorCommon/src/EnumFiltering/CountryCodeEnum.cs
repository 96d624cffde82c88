/*
 * Gives each country its own bit, so several countries combine into one filter value with bitwise
 * OR; the later names are aliases that reuse those bits or combine them.
 */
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
        /// <summary>
        /// 8191 sets bits 0 to 12, the thirteen codes AU through MT, so All leaves out AR and every
        /// code after it.
        /// </summary>
        All = 8191,
        // Further countries, and the names that the callers use for the codes above.
        AR = 8192,
        CO = 16384,
        VE = 32768,
        CL = 65536,
        SpainEN = 131072,
        ColombiaEN = 262144,
        ArgentinaEN = 524288,
        Netherlands = 1048576,
        USA = 2097152,
        Germany = 4194304,
        Belgium = 8388608,
        Sweden = 16777216,
        Albania = 33554432,
        SMA = 67108864,
        GB = UK,
        UnitedKingdom = UK,
        SouthAfrica = ZA,
        RepublicofSouthAfrica = ZA,
        India = IN,
        Australia = AU,
        Portugal = PT,
        Spain = ES,
        Brazil = BR,
        Mexico = MX,
        MEX = MX,
        UAE = AE,
        Ireland = IE,
        ColombiaSP = CO,
        ArgentinaSP = AR,
        Global = All,
        ESP_eu = ES,
        PRT_eu = PT,
        CONST_BRAZIL = BR,
        CONST_LATAM = BR | MX | CR | AR | CO | VE | CL,
        /// <summary>
        /// Removes the LATAM bits from All, which leaves AU, IN, IE, UK, ZA, PT, ES, AE, SG and MT.
        /// </summary>
        CONST_TRAMADA = All & ~CONST_LATAM,
        CONST_INTL = All
    }
}
