/*
 * Wraps a nullable decimal number for a fixed-format text record. With a format attribute it
 * writes an unsigned digit string whose implied decimals come from the attribute's decimal count,
 * with an optional trailing sign. Without an attribute, or with no value, it writes the number's
 * default text. Parsing runs the base Parse step first and then FieldParser, and two fields
 * compare by the numbers they hold.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class DoubleField : FieldBase<Double?>
    {
        public DoubleField()
        {
        }

        internal DoubleField(Double value)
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
            // Example: -3.5 with DecimalCount 2 and Signed set gives sign '-' and num 3.5. Scaling
            // by 100 makes 350, which is written as "350-". When the field is unsigned the result
            // is "350" and the sign is lost.
            if (formatter != null && !IsNull)
            {
                // char based on the sign of the value
                char sign = Math.Sign(Value.Value) < 0 ? '-' : '+';

                // value without its sign
                double num = sign == '-' ? Value.Value * -1 : Value.Value;

                // number of decimal digit for the pound sign position
                int d = formatter.DecimalCount;

                string result;

                // When DecimalCount is zero or below, nothing is scaled and "#0" rounds to a whole
                // number, so 7.6 writes as "8".
                if (d > 0)
                {
                    // decimal multiple: 10, 100, 1000, ...
                    var n = (double)Math.Pow(10, d);

                    // multiply value by pound sign multiple to remove a decimal point
                    num = num * n;
                }

                // no matter how many decimals, there will
                // be no decimals now, so simple toString
                result = num.ToString("#0");

                // include the sign in the result                
                if (formatter.Signed)
                {
                    // The sign is appended after the digits, never placed in front.
                    result = result + sign;
                }

                return result;
            }
            // Reached when there is no formatter or no value; a null value writes as an empty
            // string.
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                DoubleField d = obj as DoubleField;
                // A non-null argument of another type compares unequal.
                if (d == null)
                {
                    return false;
                }
                else
                {
                    // Compares exact double values, so results that differ only in the last bit
                    // count as unequal.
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

        public static implicit operator DoubleField(Double value)
        {
            return new DoubleField(value);
        }

        public static explicit operator Double?(DoubleField value)
        {
            return value.Value;
        }

        public static bool operator ==(DoubleField x, DoubleField y)
        {
            // The object casts keep the null checks from recursing into this operator; two null
            // references are equal.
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

        public static bool operator !=(DoubleField x, DoubleField y)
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
