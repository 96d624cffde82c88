/*
 * Typed field holders that record classes read from and write to fixed-width text. XRecordType
 * keeps one untyped value, where null means blank. Each subclass lays a typed Value over it
 * through Convert, so a blank field reads as the type's default: an empty string, 0, false or
 * DateTime.MinValue. The static Read methods take a field from the front of a ref string and
 * mostly cut it off, so a record class parses by calling them in field order on one shrinking
 * string. XRecordDateTimeType adds the date, time and two-digit-year handling shared by the date
 * and time holders.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Enterprise.Mappers
{
    class XRecordType
    {
        private object m_Value = null;

        public void SetValue(object value)
        {
            m_Value = value;
        }
        public object GetValue()
        {
            return m_Value;
        }

        public virtual bool IsBlank
        {
            get { return ( m_Value == null ); }
            // Setting IsBlank to true clears the value; setting it to false does nothing, so a
            // field becomes non-blank only by assigning Value.
            set { if ( value ) m_Value = null; }
        }

        /// <summary>
        /// Subclasses hide this with a typed Value declared new, so the static type of the
        /// reference decides which accessor runs.
        /// </summary>
        public object Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }
    }

    class XRecordString : XRecordType
    {
        public new String Value
        {
            get { return Convert.ToString( GetValue() ); }
            set { SetValue(value); }
        }

        /// <summary>
        /// A string field also counts as blank when it holds "". ReadString stores that for an
        /// all-space field after trimming.
        /// </summary>
        public override bool IsBlank
        {
            get
            {
                return string.IsNullOrEmpty(Convert.ToString(GetValue()));
            }
            set
            {
                base.IsBlank = value;
            }
        }

        /// <summary>
        /// Takes Count characters, or all that remain if fewer, trims both ends and cuts them from
        /// inString. For example, "  AB  rest" with Count 6 stores "AB" and leaves "rest". An empty
        /// inString gives a null, blank value.
        /// </summary>
        static public XRecordString ReadString(ref String inString, int Count)
        {
            XRecordString outValue = new XRecordString();

            if (inString.Length > 0)
            {
                if (Count > inString.Length)
                    Count = inString.Length;
                String outData = inString.Substring(0, Count);

                outData = outData.Trim();   // strip leading and trailing spaces
                outValue.Value = outData;
            }

            if ( inString != "" )
                inString = inString.Remove(0, Count);

            return outValue;
        }

        /// <summary>
        /// Same as ReadString but keeps the spaces, so "  AB  " is stored unchanged.
        /// </summary>
        static public XRecordString ReadStringNoTrim(ref string inString, int Count)
        {
            XRecordString outValue = new XRecordString();

            if (inString.Length > 0) {

                if (Count > inString.Length)
                    Count = inString.Length;
                string outData = inString.Substring(0, Count);
                outValue.Value = outData;
            }

            if (inString != "")
                inString = inString.Remove(0, Count);

            return outValue;
        }

        /// <summary>
        /// Reads like ReadString but never assigns inString, so the same field is returned again on
        /// the next call.
        /// </summary>
        static public XRecordString ReadStringNoRemove(ref String inString, int Count)
        {
            XRecordString outValue = new XRecordString();

            if (inString.Length > 0)
            {
                if (Count > inString.Length)
                    Count = inString.Length;
                String outData = inString.Substring(0, Count);

                outData = outData.Trim();   // strip leading and trailing spaces
                outValue.Value = outData;
            }

            return outValue;
        }

    }

    class XRecordInt : XRecordType
    {
        public new int Value
        {
            get { return Convert.ToInt32( GetValue() ); }
            set { SetValue(value); }
        }

        /// <summary>
        /// Reads up to Count characters as an Int32 and cuts them off. An all-space field leaves
        /// the value null, so Value gives 0 while IsBlank stays true. " 42" parses to 42 because
        /// Convert.ToInt32 accepts surrounding white space and a leading sign, while letters throw
        /// FormatException.
        /// </summary>
        static public XRecordInt ReadInt(ref string inString, int Count)
        {
            XRecordInt outValue = new XRecordInt();

            if (inString.Length < Count)
                Count = inString.Length;
            if (inString.Length >= Count) 
            {
                string outData = inString.Substring(0, Count);
                if (outData.Trim() != "")
                    outValue.Value = Convert.ToInt32(outData);
            }

            if ( inString != "" )
                inString = inString.Remove(0, Count);

            return outValue;
        }

        /// <summary>
        /// Like ReadInt, but a blank or missing field stores an explicit 0, so IsBlank is false
        /// afterwards; "-012" gives -12.
        /// </summary>
        static public XRecordInt ReadSignInteger(ref string inString, int Count)
        {
            XRecordInt outValue = new XRecordInt();

            if (inString.Length < Count)
                Count = inString.Length;
            if (inString.Length == 0 || inString.Substring(0, Count).Trim() == "")
                outValue.Value = 0;
            else
                outValue.Value = Convert.ToInt32(inString.Substring(0, Count));

            if (inString != "")
                inString = inString.Remove(0, Count);

            return outValue;
        }
    }

    class XRecordDouble : XRecordType
    {
        public new double Value
        {
            get { return Convert.ToDouble( GetValue() ); }
            set { SetValue(value); }
        }

        /// <summary>
        /// Count is not shortened here. A non-empty remainder shorter than Count stays blank and
        /// then fails in Remove. That failure, like a parse error under the current culture, comes
        /// back as XRecordMapperException quoting the text still at the front.
        /// </summary>
        static public XRecordDouble ReadDouble(ref string inString, int Count)
        {
            XRecordDouble outValue = new XRecordDouble();

            try
            {
                if ( inString.Length >= Count )
                {
                    if ( inString.Substring(0,Count).Trim() != "" )
                    {
                        outValue.Value = Convert.ToDouble( inString.Substring(0,Count) );
                    }
                }
                if ( inString != "" )
                    inString = inString.Remove(0, Count);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Reading Double string " + inString.Substring(0, Math.Min(Count, inString.Length)), ex);
            }
            return outValue;
        }

        /// <summary>
        /// If the printed number is not as long as the raw field, the last decimalseparator in the
        /// trimmed text is swapped for the culture's separator and parsed again, provided it is
        /// past the first character and at most two characters follow it. With '.' as the culture's
        /// decimal and ',' as its group separator, "12,50" with "," first parses as 1250, whose
        /// text is shorter than 5. decp is 2, 5 - 2 = 3 passes, and "12.50" gives 12.5. A first
        /// parse that throws skips this step.
        /// </summary>
        static public XRecordDouble ReadDouble(ref string inString, int Count, string decimalseparator)
        {
            XRecordDouble outValue = new XRecordDouble();

            try
            {
                if (inString.Length >= Count)
                {
                    if (inString.Substring(0, Count).Trim() != "")
                    {
                        outValue.Value = Convert.ToDouble(inString.Substring(0, Count));
                        if (outValue.Value.ToString().Length != inString.Substring(0, Count).Length)
                        {
                            int decp = inString.Substring(0, Count).Trim().LastIndexOf(decimalseparator);
                            if (decp > 0 && ((inString.Substring(0, Count).Trim().Length - decp) <= 3))
                            {
                                string decimalvalue = inString.Substring(0, Count).Trim().Substring(0, decp) + System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator + inString.Substring(0, Count).Trim().Substring(decp + 1);
                                outValue.Value = Convert.ToDouble(decimalvalue);
                            }
                        }
                    }
                }
                if (inString != "")
                    inString = inString.Remove(0, Count);
            }
            catch (Exception ex)
            {
                throw new XRecordMapperException("Reading Double string " + inString.Substring(0, Math.Min(Count, inString.Length)), ex);
            }

            return outValue;
        }

        /// <summary>
        /// Reads an integer with implied decimals and divides it by 10 to the power Decimals. For
        /// example, "-01250" with Decimals 2 gives -1250 / 100 = -12.5. Digits beyond the Int32
        /// range throw OverflowException.
        /// </summary>
        static public XRecordDouble ReadSignDoubleND(ref string inString, int Count, int Decimals)
        {
            XRecordDouble outValue = new XRecordDouble();
            if (inString.Length < Count)
                Count = inString.Length;
            if (inString.Length >= Count && inString.Substring(0, Count).Trim() != "")
            {
                int intValue = Convert.ToInt32(inString.Substring(0, Count));
                double dblDecimals = Math.Pow(10, Decimals);
                outValue.Value = intValue / dblDecimals;
            }

            if (inString != "")
                inString = inString.Remove(0, Count);

            return outValue;
        }

        /// <summary>
        /// Same scaling, but the trimmed text is parsed as a double, so "  12345" with Decimals 3
        /// gives 12.345.
        /// </summary>
        static public XRecordDouble ReadDoubleND(ref string inString, int Count, double Decimals)
        {
            XRecordDouble outValue = new XRecordDouble();

            if (inString.Length < Count)
                Count = inString.Length;
            if (inString.Length >= Count)
            {
                if (inString.Substring(0, Count).Trim() != "")
                {
                    double doubleValue = Convert.ToDouble(inString.Substring(0, Count).Trim());
                    double dblDecimals = Math.Pow(10, Decimals);
                    outValue.Value = doubleValue / dblDecimals;
                }
            }

            if (inString != "")
                inString = inString.Remove(0, Count);

            return outValue;
        }
    }

    class XRecordBool : XRecordType
    {
        public new bool Value
        {
            get { return Convert.ToBoolean( GetValue() ); }
            set { SetValue(value); }
        }

        /// <summary>
        /// Only the first character decides the value, although Count characters are cut off. '1',
        /// 'Y' or 'T' give true, and '0', 'N' or 'F' give false. A space gives false only when
        /// readBlankAsFalse is set, and any other character, lowercase letters included, throws. A
        /// non-empty remainder shorter than Count makes Remove throw.
        /// </summary>
        static public XRecordBool ReadBool(ref String inString, int Count, bool readBlankAsFalse)
        {
            XRecordBool outValue = new XRecordBool();

            if (inString.Length >= 1)
            {
                if (((inString[0] == '1') || (inString[0] == 'Y')) || (inString[0] == 'T')) // 1 ,Y = True
                    outValue.Value = true;
                else if ((inString[0] == '0') || (inString[0] == 'N') || (inString[0] == 'F') || // 0, N, F = false
                                ((readBlankAsFalse == true) && (inString[0] == ' ')))      // Blank as false if indicated
                    outValue.Value = false;
                else
                    throw new XRecordMapperException("Invalid boolean type " + inString[0]);
            }
            else   // if the string is black use default to false
                outValue.Value = false;

            if ( inString != "" )
                inString = inString.Remove(0, Count);

            return outValue;
        }

        static public XRecordBool ReadBool(ref String inString, int Count)
        {
            return ReadBool(ref inString, Count, false);
        }
    }

    class XRecordDateTimeType : XRecordType
    {
        public new DateTime Value
        {
            get { return Convert.ToDateTime( GetValue() ); }
            set { SetValue(value); }
        }
        
        /// <summary>
        /// The last two characters become a four-digit year through TwoDigitToFourDigitYear, and
        /// the string overload below gives a time of midnight.
        /// </summary>
        protected static DateTime EncodeDate(string date)
        {
            DateTime Value;

            if ( date.Length == 6 )                                          // ddmmyy
            {
                Value = EncodeDate(date.Substring(0, 2), 
                                                date.Substring(2, 2),
                                                TwoDigitToFourDigitYear(date.Substring(4, 2)).ToString());
            }
            else
                throw new XRecordMapperException("Invalid date length in EncodeDate(" + date + ")");

            return Value;
        }
        
        /// <summary>
        /// This overload sets 12:00:00, unlike the string overload, which gives midnight.
        /// Out-of-range parts throw ArgumentOutOfRangeException without being wrapped.
        /// </summary>
        protected static DateTime EncodeDate(int year, int month, int day) // leap year hour set to noon
        {
            return new DateTime(year, month, day, 12, 0, 0);
        }

        protected static void DecodeDate(DateTime date, out int year, out int month, out int day)
        {
            year = date.Year;
            month = date.Month;
            day = date.Day;
        }

        /// <summary>
        /// A non-numeric part or an impossible day, such as 31 in month 2, is rethrown naming all
        /// three parts.
        /// </summary>
        protected static DateTime EncodeDate(string day, string month, string year)
        {
            DateTime Value;
            try
            {
                int iyear = System.Convert.ToInt32(year);
                int imonth = System.Convert.ToInt32(month);
                int iday = System.Convert.ToInt32(day);

                Value = new DateTime(iyear, imonth, iday);
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Error encoding date yy=" + year + " mm=" + month + " dd=" + day, e);
            }
            return Value;
        }

        protected DateTime EncodeTime(string time)
        {
            DateTime Value;
            if ( time.Length == 4 )                                          // hhmm
            {
                Value = EncodeTime(time.Substring (0, 2), time.Substring(2, 2));
            }
            else
            {
                throw new XRecordMapperException("Invalid time length in EncodeTime(" + time + ")");
            }

            return Value;
        }
        
        /// <summary>
        /// The time sits on DateTime.MinValue's date, so only Hour and Minute carry meaning. Hour
        /// 24 or minute 60 is rethrown as XRecordMapperException.
        /// </summary>
        protected DateTime EncodeTime(string hour, string minute)
        {
            DateTime Value;
            try
            {
                int ihour = System.Convert.ToInt32(hour);
                int imin = System.Convert.ToInt32(minute);

                // base the time value on whatever the Min date might have been..
                DateTime tmpDate = DateTime.MinValue;

                Value = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, ihour, imin, 0);
            }
            catch (Exception e)
            {
                throw new XRecordMapperException("Error encoding time hh=" + hour + " mm=" + minute, e);
            }
            
            return Value;
        }

        /// <summary>
        /// 0 to 49 become 2000 to 2049, and 50 to 99 become 1950 to 1999; the result may then move
        /// back a century. "07" gives 2007 and "75" gives 1975. "49" gives 2049, or 1949 once 2049
        /// is more than two years after the current year.
        /// </summary>
        public static int TwoDigitToFourDigitYear(string year)
        {
            int ret = Convert.ToInt32(year);
            if (ret < 50)
                ret = ret + 2000;
            else
                ret = ret + 1900;

            return SetYearNotLaterThanCurrent(ret);
        }

        public static int SetYearNotLaterThanCurrent(int year)
        {
            // a year more than two years ahead of the current one is taken to be a century earlier
            if (year > (DateTime.Now.Year + 2))
            {
                year = year - 100;
            }
            return year;
        }
    }

    class XRecordDate : XRecordDateTimeType
    {
        /// <summary>
        /// Only Count 6 is handled; any other Count returns a blank value and leaves inString
        /// uncut. Fewer than six characters left makes Substring throw. Spaces or "000000" stay
        /// blank. Otherwise ParseExact builds a midnight date under the current culture, whose
        /// calendar, not TwoDigitToFourDigitYear, picks the century.
        /// </summary>
        static public XRecordDate ReadDate(ref String inString, int Count)
        {
            XRecordDate outValue = new XRecordDate();

            switch ( Count ) 
            {
                case 6:
                    string data = inString.Substring(0, Count);
                    if (data.Trim() == "") outValue.IsBlank = true;
                    else
                    {
                        if (data == "000000") outValue.IsBlank = true;
                        else
                            outValue.Value = DateTime.ParseExact(data, "ddMMyy", null);
                    }
                    if (inString != "")
                        inString = inString.Remove(0, Count);
                    break;
            }

            return outValue;
        }

        /// <summary>
        /// The year goes through TwoDigitToFourDigitYear and the time is noon. Blank or "000000"
        /// text, a count other than 6, or an empty string all end up blank: MinValue is assigned
        /// and then cleared by IsBlank, yet Value still reads MinValue. A shorter non-empty string
        /// is neither read nor cut, and only the six-character path removes input.
        /// </summary>
        static public XRecordDate ReadDateAlternative(ref String data, int count)
        {
            XRecordDate Value = new XRecordDate();
            if ( count == 6 )
            {
                if (data.Length >= 6)
                {
                    if (data.Substring(0, 6) == "      " || data.Substring(0, 6) == "000000")
                    {
                        Value.Value = DateTime.MinValue;
                        Value.IsBlank = true;
                    }
                    else
                    {
                        string szyear = data.Substring(4, 2);                        
                        Value.Value = EncodeDate(TwoDigitToFourDigitYear(szyear), Convert.ToInt32(data.Substring(2, 2)), Convert.ToInt32(data.Substring(0, 2)));
                    }
                    data = data.Remove(0, count);
                }
                else
                {
                    if (data.Length > 0) { }
                    else
                    {
                        Value.Value = DateTime.MinValue;
                        Value.IsBlank = true;
                    }
                }
            }
            else
            {
                Value.Value = DateTime.MinValue;
                Value.IsBlank = true;
            }
            return Value;
        }

        /// <summary>
        /// PadRight never shortens, so a width under 6 still gives six characters, and a blank
        /// value prints "010101" from DateTime.MinValue.
        /// </summary>
        public string AsString(int width, char filler)
        {
            return Value.ToString("ddMMyy").PadRight(width, filler);
        }
    }

    class XRecordDateTime : XRecordDateTimeType
    {
        /// <summary>
        /// This method returns a new holder rather than filling this one. The first six characters
        /// are a ddmmyy date and the next four an hhmm time, and each is skipped when zero or
        /// blank. A time alone lands on DateTime.MinValue's date, and a date alone stays at
        /// midnight. When both are present, the result is the date at the time's hour and minute.
        /// </summary>
        public XRecordDateTime ReadDateTime(ref string inString, int Count)
        {
            XRecordDateTime outValue = new XRecordDateTime();

            if (Count == 10)            // ddmmyy hhmm
            {
                if (inString.Length >= 10)
                {
                    string strDate = inString.Substring(0, 6);
                    if (strDate != "000000" && strDate != "      ")      // 000000 or blank leaves the date blank
                        outValue.Value = EncodeDate(strDate);

                    string strTime = inString.Substring(6, 4);           // time is optional
                    if (strTime != "0000" && strTime != "    ")
                    {
                        if (outValue.IsBlank)
                            outValue.Value = EncodeTime(strTime);
                        else
                        {
                            DateTime time = EncodeTime(strTime);
                            outValue.Value = new DateTime(outValue.Value.Year, outValue.Value.Month, outValue.Value.Day, time.Hour, time.Minute, 0, 0);
                        }
                    }
                    inString = inString.Remove(0, Count);
                }
                else
                    throw new XRecordMapperException("Invalid datetime (not enough chars in string)");
            }
            else
                throw new XRecordMapperException("Invalid length for date time (should be 10)");

            return outValue;
        }
    }

    class XRecordTime : XRecordDateTimeType
    {
        /// <summary>
        /// "0000" and four spaces stay blank, so midnight reads as blank. Any other hhmm is placed
        /// on today's date from DateTime.Now. Substring cuts the four characters off, just as
        /// Remove would.
        /// </summary>
        static public XRecordTime ReadTime(ref string inString, int Count)
        {
            XRecordTime outValue = new XRecordTime();

            if (Count == 4)
            {
                if ( inString.Length < 4 )
                    throw new XRecordMapperException("Attempting to read in time, input string too short");
                string outData = inString.Substring(0, 4);
                if (outData != "    " && outData != "0000")
                {
                    outValue.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(inString.Substring(0, 2)), Convert.ToInt32(inString.Substring(2, 2)), 0);
                }
                inString = inString.Substring(4, inString.Length - 4);
            }
            else
                throw new XRecordMapperException("Incorrect length specified for time field");
            return outValue;
        }

        /// <summary>
        /// A blank value prints "0000" from DateTime.MinValue, the same text ReadTime reads back as
        /// blank.
        /// </summary>
        public string AsString(int width, char filler)
        {
            return Value.ToString("HHmm").PadRight(width, filler);
        }
    }
}
