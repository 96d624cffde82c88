/*
 * Converts between UTC, US Eastern time and the machine's local zone. The useEasternStTime
 * setting, read with true as the fallback, decides whether Eastern handling applies.
 */
using System;
using Garvidor.Common.Configuration;

namespace CommonTools
{
    /// <summary>
    /// This class provides some utility functions. Things like date conversion, etc...
    /// </summary>
    public class CommonUtilities
    {
        const string easternStTime = "Eastern Standard Time";

        public static Nullable<DateTime> UTCtoLocal(DateTime dtmUTC)
        {
            
            TimeZoneInfo localTimeZone = TimeZoneInfo.Local;
            string timeZoneID = localTimeZone.Id;
            // Treats the input's clock time as Eastern Standard Time and finds the matching UTC
            // instant; FindSystemTimeZoneById throws if the host has no zone with that ID.
            DateTime dtmEastern = TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dtmUTC, DateTimeKind.Unspecified), TimeZoneInfo.FindSystemTimeZoneById(easternStTime));

            DateTime dtm = ConfigManager.GetBoolean("useEasternStTime", true) ? dtmEastern : dtmUTC;

            // Returns a value in the local zone; the result is never null despite the nullable
            // type.
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(dtm, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(timeZoneID));
        }

        public static Nullable<DateTime> LocaltoUTC(DateTime dtmLocal)
        {
            DateTime? dtmResult ;
            TimeZoneInfo localTimeZone = TimeZoneInfo.Local;
            string timeZoneID = localTimeZone.Id;
            DateTime dtmConverted = TimeZoneInfo.ConvertTime(dtmLocal, TimeZoneInfo.FindSystemTimeZoneById(timeZoneID), TimeZoneInfo.Local);
            DateTime dtmUtc = TimeZoneInfo.ConvertTimeToUtc(dtmConverted, TimeZoneInfo.Local);
            DateTime dtmEastern = TimeZoneInfo.ConvertTime(DateTime.SpecifyKind(dtmUtc, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(easternStTime));

            // With the flag on, the UTC instant is re-expressed in Eastern time, so the result is
            // Eastern wall-clock time rather than UTC.
            dtmResult = ConfigManager.GetBoolean("useEasternStTime", true) ? dtmEastern : dtmUtc;

            return dtmResult;
        }
    }
}
