/*
 * Turns the raw text of one fixed-width field into a typed value and stores it in that field. Each
 * overload treats null, empty or all-space text as "no value" and leaves the field untouched;
 * dates and times also treat all-zero text that way. Booleans look only at the first character,
 * numbers and dates convert with the framework converters, and any failure comes back as a
 * ParserException that wraps the original error. Date and time fields use an exact format string
 * when one is declared on the field, and otherwise fall back to the fixed DDMMYY, HHMM and
 * DDMMYYHHMM layouts parsed by the private helpers below.
 */
using System;
using System.Globalization;
namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Provides a centralised point to parse the string value obtained from the
    /// source stream into an IField type and assign it into the IField.
    /// </summary>
    internal static class FieldParser
    {
        internal static void Parse(StringField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                // Nothing special, just assign the string to the value.
                field.Value = stringToParse;
            }
        }

        /// <summary>
        /// Only the first character decides the value, so "1X" still becomes true; any first
        /// character other than 1 or 0 throws, while blank text sets nothing.
        /// </summary>
        internal static void Parse(Bool10Field field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                switch (stringToParse[0])
                {
                    case '1':
                        {
                            field.Value = true;
                            break;
                        }
                    case '0':
                        {
                            field.Value = false;
                            break;
                        }
                    default:
                        {
                            throw new ParserException(String.Format("Invalid Bool10Field type {0}, expecting 1 or 0.", stringToParse[0]));
                        }
                }
            }
        }

        /// <summary>
        /// Same first-character rule as the 1/0 form, with Y for true and N for false; for example
        /// "No" becomes false because only the leading N is read.
        /// </summary>
        internal static void Parse(BoolYNField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                switch (stringToParse[0])
                {
                    case 'Y':
                        {
                            field.Value = true;
                            break;
                        }
                    case 'N':
                        {
                            field.Value = false;
                            break;
                        }
                    default:
                        {
                            throw new ParserException(String.Format("Invalid BoolYNField type {0}, expecting Y or N.", stringToParse[0]));
                        }
                }
            }
        }

        internal static void Parse(BoolTFField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                switch (stringToParse[0])
                {
                    case 'T':
                        {
                            field.Value = true;
                            break;
                        }
                    case 'F':
                        {
                            field.Value = false;
                            break;
                        }
                    default:
                        {
                            throw new ParserException(String.Format("Invalid BoolTFField type {0}, expecting T or F.", stringToParse[0]));
                        }
                }
            }
        }

        /// <summary>
        /// Reads an implied-decimal number whose sign, when the format says it is signed, is the
        /// last character rather than the first.
        /// </summary>
        internal static void Parse(DoubleField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                string tempstr = stringToParse;
                char sign = ' ';
                bool signed = false;
                // Stays at -1 when no format is declared, which skips the decimal scaling step
                // below.
                int decimalCount = -1;

                // Check if we're to expect a sign.
                if (field.FormatAttribute != null)
                {
                    decimalCount = field.FormatAttribute.DecimalCount;
                    signed = field.FormatAttribute.Signed;
                }

                if (signed)
                {
                    // Extract the sign and remove it wholly.
                    sign = tempstr.Substring(tempstr.Length - 1, 1)[0];
                    // A signed field must end in + or -; a trailing digit or space is rejected
                    // instead of being read as an unsigned value.
                    if (sign == '+' || sign == '-')
                    {
                        // Remove the sign from the string so it will parse properly.
                        tempstr = tempstr.Remove(tempstr.Length - 1, 1);
                    }
                    else
                    {
                        throw new ParserException(String.Format("Invalid sign {0} on stringToParse {1}", sign, stringToParse));
                    }
                }

                // The digits are stored unscaled first, so with no format, or with DecimalCount of
                // zero, this is the final magnitude.
                field.Value = Convert.ToDouble(tempstr);

                // Honor decimal places if specified.
                if (decimalCount > 0)
                {
                    // Worked example: text "12345-" with Signed and DecimalCount 2 loses the sign
                    // to give "12345", then 12345 / 10^2 gives 123.45, and the negation below
                    // gives -123.45.
                    double val = Convert.ToDouble(tempstr);
                    double decPlace = Math.Pow(10, decimalCount);
                    field.Value = val / decPlace;
                }

                // Negative value?
                if (sign == '-')
                {
                    // Negation comes last so that it applies to the already scaled value.
                    field.Value *= -1;
                }
            }
        }

        internal static void Parse(Int32Field field, string stringToParse)
        {
            if (!FieldParser.IsStringEmpty(stringToParse))
            {
                try
                {
                    // Any conversion error, including text outside the Int32 range, is rethrown as
                    // a ParserException that keeps the original error as its inner exception.
                    field.Value = Convert.ToInt32(stringToParse);
                }
                catch (Exception e)
                {
                    throw new ParserException(String.Format("Error parsing string {0} into Int32Field.", stringToParse), e);
                }
            }
        }

        internal static void Parse(DateField field, string stringToParse)
        {
            // An all-zero date such as "000000" counts as no date, so the field keeps its current
            // value.
            if (!FieldParser.IsStringEmptyOrZero(stringToParse))
            {
                if (field.FormatAttribute != null && !string.IsNullOrEmpty(field.FormatAttribute.FormatString))
                {
                    // Format string provided, use it instead.
                    try
                    {
                        // A null provider makes ParseExact use the current culture for the
                        // format's culture-sensitive parts.
                        DateTime dt = DateTime.ParseExact(stringToParse, field.FormatAttribute.FormatString, null);
                        field.Value = dt;
                    }
                    catch (Exception e)
                    {
                        throw new ParserException(String.Format("Error parsing string {0} into DateField using FormatString {1}.", 
                            stringToParse, field.FormatAttribute.FormatString), 
                            e);
                    }
                }
                else
                {
                    // Without a format string the text must be 6 or 10 characters long; a
                    // 10-character value also carries its HHMM time into the stored DateTime.
                    field.Value = FieldParser.ParseDate(stringToParse);
                }
            }
        }

        internal static void Parse(TimeField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmptyOrZero(stringToParse))
            {
                if (field.FormatAttribute != null && !string.IsNullOrEmpty(field.FormatAttribute.FormatString))
                {
                    // Format string provided, use it instead.
                    try
                    {
                        // NoCurrentDateDefault makes a time-only format produce a value on the
                        // first day of year 1 rather than on today's date, which matches the
                        // fallback parser.
                        field.Value = DateTime.ParseExact(stringToParse, field.FormatAttribute.FormatString, null, DateTimeStyles.NoCurrentDateDefault);
                    }
                    catch (Exception e)
                    {
                        throw new ParserException(String.Format("Error parsing string {0} into TimeField using FormatString {1}.", 
                            stringToParse, field.FormatAttribute.FormatString), 
                            e);
                    }
                }
                else
                {
                    // The fallback accepts exactly four characters, HHMM, such as "0930" for
                    // 09:30.
                    field.Value = FieldParser.ParseTime(stringToParse);
                }
            }
        }

        internal static void Parse(DateTimeField field, string stringToParse)
        {
            if (!FieldParser.IsStringEmptyOrZero(stringToParse))
            {
                if (field.FormatAttribute != null && !string.IsNullOrEmpty(field.FormatAttribute.FormatString))
                {
                    // Format string provided, use it instead.
                    try
                    {
                        field.Value = DateTime.ParseExact(stringToParse, field.FormatAttribute.FormatString, null);
                    }
                    catch (Exception e)
                    {
                        throw new ParserException(String.Format("Error parsing string {0} into DateTimeField using FormatString {1}.",
                            stringToParse, field.FormatAttribute.FormatString),
                            e);
                    }
                }
                else
                {
                    // Shares the date fallback, so "2503121430" becomes 25 March 2012 at 14:30 and
                    // a 6-character value gives midnight on that day.
                    field.Value = ParseDate(stringToParse);
                }
            }
        }

        private static DateTime ParseDate(string stringToParse)
        {
            // MinValue is returned both when no date is found and when only a time is present,
            // which the 10-character branch relies on to tell the two cases apart.
            DateTime dateTimeValue = DateTime.MinValue;
            // The string we expect is either DDMMYY, or DDMMYYHHMM.
            if (stringToParse.Length == 6)
            {
                // Just a date.
                if (!FieldParser.IsStringEmptyOrZero(stringToParse))
                {
                    // Slices DDMMYY, so "250312" yields day 25, month 03 and year 12.
                    dateTimeValue = FieldParser.ParseDate(stringToParse.Substring(0, 2), stringToParse.Substring(2, 2), stringToParse.Substring(4, 2));
                }
            }
            else if (stringToParse.Length == 10)
            {
                // Splits DDMMYYHHMM into a six-character date and a four-character time, each of
                // which may be all zeros independently.
                string datePart = stringToParse.Substring(0, 6);
                string timePart = stringToParse.Substring(6, 4);
                if (!FieldParser.IsStringEmptyOrZero(datePart))
                {
                    dateTimeValue = FieldParser.ParseDate(datePart);
                }

                if (!FieldParser.IsStringEmptyOrZero(timePart))
                {
                    // Create a local date time with the time part.
                    if (dateTimeValue == DateTime.MinValue)
                    {
                        dateTimeValue = FieldParser.ParseTime(timePart);
                    }
                    else
                    {
                        DateTime tempDt = FieldParser.ParseTime(timePart);
                        // Seconds and milliseconds are always zero because the layout holds only
                        // hours and minutes.
                        dateTimeValue = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day, tempDt.Hour, tempDt.Minute, 0, 0);
                    }
                }
            }
            else
            {
                throw new ParserException(String.Format("Invalid length string ({0}), unable to parse date and time.", stringToParse));
            }

            return dateTimeValue;
        }

        private static DateTime ParseDate(string day, string month, string year)
        {
            DateTime dateValue;
            try
            {
                // Two-digit years go through the invariant calendar's two-digit-year window, so
                // "12" becomes 2012; an impossible date such as day 31 of month 02 fails in the
                // DateTime constructor and is wrapped below.
                int yy = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(Convert.ToInt32(year));
                int mm = Convert.ToInt32(month);
                int dd = Convert.ToInt32(day);

                dateValue = new DateTime(yy, mm, dd);
            }
            catch (Exception e)
            {
                throw new ParserException(String.Format("Error parsing date date yy={0} mm={1} dd={2}", year, month, day), e);
            }

            return dateValue;
        }

        private static DateTime ParseTime(string time)
        {
            DateTime dateTimeValue;
            if (time.Length == 4)
            {
                // Slices HHMM, so "0930" gives hour 09 and minute 30.
                dateTimeValue = FieldParser.ParseTime(time.Substring(0, 2), time.Substring(2, 2));
            }
            else
            {
                throw new ParserException(String.Format("Invalid length string ({0}), unable to parse the time.", time));
            }

            return dateTimeValue;
        }

        private static DateTime ParseTime(string hour, string minute)
        {
            DateTime dateTimeValue;
            try
            {
                int hh = Convert.ToInt32(hour);
                int mm = Convert.ToInt32(minute);
                // The date part is fixed at DateTime.MinValue's day, so only the hour and minute
                // carry meaning; an hour of 24 or a minute of 60 fails and is wrapped.
                dateTimeValue = new DateTime(DateTime.MinValue.Year, DateTime.MinValue.Month, DateTime.MinValue.Day, hh, mm, 0);
            }
            catch (Exception e)
            {
                throw new ParserException(String.Format("Error parsing time hh={0} mm={1}", hour, minute), e);
            }

            return dateTimeValue;
        }

        private static bool IsStringEmptyOrZero(string stringToCheck)
        {
            // The short-circuit means IsStringZero never receives null, because a null string is
            // already caught by IsStringEmpty.
            return (FieldParser.IsStringEmpty(stringToCheck) || FieldParser.IsStringZero(stringToCheck));
        }

        /// <summary>
        /// Determines whether the string is empty i.e. contains only spaces
        /// </summary>
        /// <param name="stringToCheck"></param>
        /// <returns></returns>
        private static bool IsStringEmpty(string stringToCheck)
        {
            if (String.IsNullOrEmpty(stringToCheck))
            {
                return true;
            }

            return FieldParser.CheckIfStringContainsArrayOfChars(stringToCheck, ' ');
        }

        /// <summary>
        /// Determines whether the string contains only zeros
        /// </summary>
        /// <param name="stringToCheck"></param>
        /// <returns></returns>
        private static bool IsStringZero(string stringToCheck)
        {
            return FieldParser.CheckIfStringContainsArrayOfChars(stringToCheck, '0');
        }

        private static bool CheckIfStringContainsArrayOfChars(string stringToCheck, char c)
        {
            // Builds a string of the same length made only of c and compares the two, so an empty
            // input also returns true.
            if (stringToCheck == new string(c, stringToCheck.Length))
            {
                return true;
            }

            return false;
        }
    }
}
