/*
 * Wraps a nullable whole number for a fixed-format text record. Parsing runs the base Parse step
 * first and then FieldParser, and two fields compare by the numbers they hold. Writing ignores any
 * format attribute, so no padding, implied decimals or sign are applied.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class Int32Field : FieldBase<Int32?>
    {
        public Int32Field()
        {
        }

        internal Int32Field(Int32 value)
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
            // Nullable ToString returns an empty string when no value is held, so a null field
            // writes as "" and 42 writes as "42".
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                Int32Field i = obj as Int32Field;
                // A non-null argument of another type compares unequal.
                if (i == null)
                {
                    return false;
                }
                else
                {
                    // Uses lifted nullable equality: two nulls are equal, and a null and a number
                    // are not.
                    return i.Value == this.Value;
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

        public static implicit operator Int32Field(Int32 value)
        {
            return new Int32Field(value);
        }

        public static explicit operator Int32?(Int32Field value)
        {
            // Returns the nullable value as it is, so a field with no value converts to null.
            return value.Value;
        }

        public static bool operator ==(Int32Field x, Int32Field y)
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

        public static bool operator !=(Int32Field x, Int32Field y)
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
