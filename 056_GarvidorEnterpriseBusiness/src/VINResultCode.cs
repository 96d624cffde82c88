/*
 * Names the possible outcomes of a VIN lookup. Each member's EnumMember value is the service's rc
 * string, Description holds a message text, and the MatchType attribute tags it as VINComplete or
 * NoMatch. VINService compares rc against literal strings rather than reading these attributes.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

using Garvidor.Enterprise.Business;

namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// VIN Lookup result codes.
    /// </summary>
    public enum VINResultCode
    {
        [EnumMember(Value = "00000"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        OK = 0,
        /// <summary>
        /// A leading zero does not make a C# integer literal octal, so 01107 equals 1107; the
        /// numeric value drops the zero that the EnumMember string keeps.
        /// </summary>
        [EnumMember(Value = "01107"), Description("No manufacturer - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoManufacturer = 01107,
        [EnumMember(Value = "01108"), Description("No model - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoModel = 01108,
        [EnumMember(Value = "01109"), Description("No submodel - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoSubModel = 01109,
        [EnumMember(Value = "01110"), Description("No build date - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoBuildDate = 01110,
        [EnumMember(Value = "01112"), Description("No engine - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoEngine = 01112,
        [EnumMember(Value = "01113"), Description("No exterior - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoEnterior = 01113,
        [EnumMember(Value = "01114"), Description("No paint - may be more missing"), MatchType(Entities.MatchTypeEnum.VINComplete)]
        NoPaint = 01114,
        [EnumMember(Value = "01103"), Description("NOTFOUND"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        NotFound = 01103,
        [EnumMember(Value = "01120"), Description("VIN_INVALID"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        InvalidVIN = 01120,
        [EnumMember(Value = "01121"), Description("DATA_ERROR"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        DataError = 01121,
        [EnumMember(Value = "01122"), Description("MODEL_TOO_OLD"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        ModelTooOld = 01122,
        [EnumMember(Value = "01123"), Description("INVALID_CHAR"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        InvalidChar = 01123,
        [EnumMember(Value = "01124"), Description("NOT_17_DIGIT"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        InvalidNumberOfDigits = 01124,
        /// <summary>
        /// VINService's switch has no case for 01224, so that code makes LookupVIN throw instead of
        /// returning this member.
        /// </summary>
        [EnumMember(Value = "01224"), Description("UNAUTHORIZED_MANUFACTURER"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        UnauthorizedVinManufacturerForUser = 01224,
        [EnumMember(Value = "01998"), Description("BMW_TIMEOUT"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        BMWTimeout = 01998,
        [EnumMember(Value = "01999"), Description("DC_TIMEOUT"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        DcTimeOut = 01999,
        [EnumMember(Value = "99999"), Description("UNKNOWN_ERROR"),MatchType(Entities.MatchTypeEnum.NoMatch)]
        UnknownError = 99999,
        /// <summary>
        /// This is the only value outside the five-digit codes, and VINService's switch never
        /// produces it.
        /// </summary>
        [EnumMember(Value = "100000"), MatchType(Entities.MatchTypeEnum.NoMatch)]
        VinNotConfigured = 100000
    }
}
