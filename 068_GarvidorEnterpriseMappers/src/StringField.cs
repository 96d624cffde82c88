/*
 * Wraps a string for a fixed-format text record. Parsing runs the base Parse step first and then
 * FieldParser on the same text, and writing returns the string unchanged. A null value is written
 * as an empty string, and two fields compare by the strings they hold.
 */
using System;

namespace Garvidor.Enterprise.Mappers
{
    public class StringField : FieldBase<String>
    {
        public StringField()
        {
        }

        internal StringField(String value)
            : base(value)
        {

        }

        public override void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            // The base step gets the attribute and runs before FieldParser fills the value;
            // FieldParser receives only the text, not the attribute.
            base.Parse(attribute, stringToParse);

            FieldParser.Parse(this, stringToParse);
        }

        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// The formatter is ignored, so a string field is always written exactly as held.
        /// </summary>
        public override string ToString(FieldFormatAttribute formatter)
        {
            if (IsNull)
            {
                return String.Empty;
            }

            return Value;
        }

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                StringField s = obj as StringField;
                // A non-null argument that is not a StringField is not equal, so this returns
                // false.
                if (s == null)
                {
                    return false;
                }
                else
                {
                    return s.Value == this.Value;
                }
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.GetHashCode();
        }

        public static implicit operator StringField(String value)
        {
            return new StringField(value);
        }

        public static explicit operator String(StringField value)
        {
            // Goes through ToString, so a field holding null converts to String.Empty rather than
            // to null.
            return value.ToString();
        }

        public static bool operator ==(StringField x, StringField y)
        {
            // The casts to object make these null checks compare references, so they do not call
            // this operator again and recurse; two null references are equal, and exactly one null
            // is unequal.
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

        public static bool operator !=(StringField x, StringField y)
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
