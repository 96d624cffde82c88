/*
 * Names country values in one flags enum, with several countries reachable under more than one
 * name.
 */
using System;

namespace Garvidor.Common.EnumFiltering
{
    /// <summary>
    /// The values are not single bits, so combining members with | can land on another member: AU
    /// (36) | AR (32) is 36, which is AU again.
    /// </summary>
    [Flags]
    public enum IsoCountryEnum
    {
        None = 0,
        AU = 36,
        IN = 356,
        IE = 372,
        ZA = 710,
        PT = 620,
        ES = 724,
        BR = 76,
        MX = 484,
        AE = 784,
        CR = 188,
        AR = 32,
        CO = 170,
        VE = 862,
        SG = 702,
        PE = 604,
        EC = 218,
        GB = 826,
        NL = 528,
        // The names that the callers use for the codes above.
        SouthAfrica = ZA,
        India = IN,
        Australia = AU,
        Portugal = PT,
        Spain = ES,
        SpainEN = ES,
        Brazil = BR,
        Mexico = MX,
        UAE = AE,
        Ireland = IE,
        ColombiaSP = CO,
        ColombiaEN = CO,
        UnitedKingdom = GB,
        Netherlands = NL,
        ArgentinaSP = AR,
        ArgentinaEN = AR
    }
}
