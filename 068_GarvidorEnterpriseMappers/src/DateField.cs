/*
 * Wraps a nullable DateTime for a fixed-format record field that holds a date. Parsing runs the
 * base Parse step first and then FieldParser. Writing uses the attribute's format string when it
 * is non-empty; otherwise it writes eight digits (day, month, four-digit year) with no separators.
 * Two fields compare by the whole DateTime they hold.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class DateField : DateTimeFieldBase
    {
        public DateField()
        {
        }

        internal DateField(DateTime value)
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

            // "ddMMyyyy" pads day and month to two digits, so the output is always eight
            // characters and any time of day is dropped.
            return Value.Value.ToString("ddMMyyyy");
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                DateField d = obj as DateField;
                // A non-null argument of another type compares unequal.
                if (d == null)
                {
                    return false;
                }
                else
                {
                    // Compares the whole DateTime, so two fields on the same day with different
                    // times are unequal even though they write the same text.
                    return d.Value == this.Value;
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

        public static implicit operator DateField(DateTime value)
        {
            return new DateField(value);
        }
        public static explicit operator DateTime?(DateField value)
        {
            // A field with no value converts to null.
            return value.Value;
        }

        public static bool operator ==(DateField x, DateField y)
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

        public static bool operator !=(DateField x, DateField y)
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
