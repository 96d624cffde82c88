/*
 * Wraps a nullable DateTime for a fixed-format record field that holds a time of day. Parsing runs
 * the base Parse step first and then FieldParser. Writing uses the attribute's format string when
 * it is non-empty; otherwise it writes four digits of 24-hour hours and minutes. Two fields
 * compare by the whole DateTime, date part included.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class TimeField : DateTimeFieldBase
    {
        public TimeField()
        {
        }

        internal TimeField(DateTime value)
            : base(value)
        {

        }

        public override void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            base.Parse(attribute, stringToParse);

            FieldParser.Parse(this, stringToParse);
        }

        public override string ToString()
        {
            return ToString(null);
        }

        public override string ToString(FieldFormatAttribute formatter)
        {
            if (IsNull)
            {
                return String.Empty;
            }

            // An empty FormatString falls back to the default pattern, the same as having no
            // formatter.
            if (formatter != null && !String.IsNullOrEmpty(formatter.FormatString))
            {
                return Value.Value.ToString(formatter.FormatString);
            }

            // "HHmm" uses the 24-hour clock with two-digit hours and minutes, so half past two in
            // the afternoon writes as "1430". Seconds and the date are not written.
            return Value.Value.ToString("HHmm");
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                TimeField t = obj as TimeField;
                if (t == null)
                {
                    return false;
                }
                else
                {
                    // Compares the whole DateTime, so the same hour and minute on different dates,
                    // or with different seconds, are unequal even though they write identical
                    // text.
                    return t.Value == this.Value;
                }
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public static implicit operator TimeField(DateTime value)
        {
            return new TimeField(value);
        }
        public static explicit operator DateTime?(TimeField value)
        {
            // A field with no value converts to null.
            return value.Value;
        }

        public static bool operator ==(TimeField x, TimeField y)
        {
            // The object casts keep the null checks from recursing into this operator; two null
            // references are equal, and exactly one null is unequal.
            if (((object)x != null) && ((object)y != null))
            {
                return x.Value == y.Value;
            }
            else if (((object)x == null) && ((object)y == null))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool operator !=(TimeField x, TimeField y)
        {
            if (((object)x != null) && ((object)y != null))
            {
                return x.Value != y.Value;
            }
            else if (((object)x == null) && ((object)y == null))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
