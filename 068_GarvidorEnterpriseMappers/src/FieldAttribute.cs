/*
 * Describes one fixed-width field of a text record and converts its value to and from that field's
 * text. Each attribute holds the field's length, 1-based start position, sequence and padding
 * rules. Initialize binds it to a property name and type and creates an IField instance of that
 * type. After that, Parse fills the value from text and ToString renders it padded to FieldLength.
 * FieldFormatAttribute supplies optional number or format settings, which are passed to the IField
 * on both paths.
 */
using Garvidor.Enterprise.Entities;
using System;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Chooses which side of the value gets padding when the formatted text is shorter than the
    /// field length.
    /// </summary>
    public enum PaddingType
    {
        Right,
        Left,
    }

    /// <summary>
    /// Only one may be applied to a property or field. The constructors chain, so an omitted
    /// padding character defaults to a space, padding defaults to the right, and the null padding
    /// character defaults to a space.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class FieldAttribute : Attribute
    {
        private readonly int m_fieldLength;
        /// <summary>
        /// Sequence and the filler flag can be set after construction; length, position and padding
        /// are fixed by the constructor.
        /// </summary>
        private int m_fieldSequence;
        private readonly int m_startPosition;
        private readonly char m_paddingChar;
        private readonly char m_nullPaddingChar;
        /// <summary>
        /// Type, property name and value stay null until Initialize runs.
        /// </summary>
        private Type m_fieldType;
        private string m_propertyName;
        private bool m_isFiller;
        private readonly PaddingType m_paddingType;
        private FieldFormatAttribute m_parsingAttribute;
        private IField m_value;

        public FieldAttribute(int fieldSequence, int fieldLength, int startPosition)
            : this(fieldSequence, fieldLength, startPosition, ' ', PaddingType.Right)
        {
        }

        public FieldAttribute(int fieldSequence, int fieldLength, int startPosition, char paddingChar, PaddingType paddingType)
            : this(fieldSequence, fieldLength, startPosition, paddingChar, paddingType, ' ')
        {
        }
        /// <summary>
        /// Rejects a length of zero or less, and a negative sequence or start position; zero is
        /// accepted for both sequence and start position.
        /// </summary>
        public FieldAttribute(int fieldSequence, int fieldLength, int startPosition, char paddingChar, PaddingType paddingType, char nullPaddingChar)
        {
            if (!(fieldLength > 0))
            {
                throw new ArgumentOutOfRangeException("fieldLength", "fieldLength should be greater than 0.");
            }

            if (fieldSequence < 0)
            {
                throw new ArgumentOutOfRangeException("fieldSequence", "fieldSequence should be greater or equal to 0.");
            }

            if (startPosition < 0)
            {
                throw new ArgumentOutOfRangeException("startPosition", "startPosition should be greater or equal to 0.");
            }

            this.m_fieldLength = fieldLength;
            this.m_fieldSequence = fieldSequence;
            this.m_startPosition = startPosition;
            this.m_paddingChar = paddingChar;
            this.m_paddingType = paddingType;
            this.m_nullPaddingChar = nullPaddingChar;
        }

        internal int FieldLength
        {
            get
            {
                return this.m_fieldLength;
            }
        }

        internal int FieldSequence
        {
            get
            {
                return this.m_fieldSequence;
            }

            set
            {
                this.m_fieldSequence = value;
            }
        }

        internal char PaddingChar
        {
            get
            {
                return this.m_paddingChar;
            }
        }

        internal char NullPaddingChar
        {
            get
            {
                return this.m_nullPaddingChar;
            }
        }

        internal int StartPosition
        {
            get
            {
                return this.m_startPosition;
            }
        }

        /// <summary>
        /// Converts the 1-based start position into a 0-based string index; for example, start
        /// position 8 gives index 7.
        /// </summary>
        internal int StartIndex
        {
            get
            {
                return this.m_startPosition - 1;
            }
        }

        internal string PropertyName
        {
            get
            {
                return this.m_propertyName;
            }
        }

        internal bool IsFiller
        {
            get
            {
                return this.m_isFiller;
            }

            set
            {
                this.m_isFiller = value;
            }
        }

        internal PaddingType PaddingType
        {
            get
            {
                return this.m_paddingType;
            }
        }

        internal Type FieldType
        {
            get
            {
                return this.m_fieldType;
            }
        }

        internal IField Value
        {
            get
            {
                return this.m_value;
            }

            set
            {
                this.m_value = value;
            }
        }

        internal FieldFormatAttribute FormatAttribute
        {
            get
            {
                return this.m_parsingAttribute;
            }

            set
            {
                this.m_parsingAttribute = value;
            }
        }

        /// <summary>
        /// Delegates to the IField created by Initialize and passes the format attribute, which may
        /// be null. Any failure is rethrown as ParserException naming the input text and the
        /// property, including a call made before Initialize while the value is still null.
        /// </summary>
        internal void Parse(string stringToParse)
        {
            try
            {
                this.m_value.Parse(this.FormatAttribute, stringToParse);
            }
            catch (Exception exception)
            {
                throw new ParserException(string.Format("Error parsing {0} for PropertyName {1}", stringToParse, this.PropertyName), exception);
            }
        }

        internal void Initialize(System.Reflection.PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            {
                throw new ArgumentNullException("propertyInfo");
            }

            this.Initialize(propertyInfo.Name, propertyInfo.PropertyType);
        }

        /// <summary>
        /// Requires a non-empty name and a non-null type. The type is created with its
        /// parameterless constructor and cast to IField, so it must be a concrete IField type;
        /// otherwise creation or the cast throws.
        /// </summary>
        internal void Initialize(string propertyName, Type propertyType)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                throw new ArgumentNullException("propertyName");
            }

            if (propertyType == null)
            {
                throw new ArgumentNullException("propertyType");
            }

            this.m_propertyName = propertyName;
            this.m_fieldType = propertyType;
            this.m_value = (IField)Activator.CreateInstance(this.FieldType);
        }

        /// <summary>
        /// Renders the field for output. A null value becomes FieldLength copies of
        /// NullPaddingChar; otherwise the formatted text is padded to FieldLength on the chosen
        /// side. For example, "42" with length 5, padding '0' and Left gives "00042". Text already
        /// at or beyond FieldLength is returned as is, without truncation.
        /// </summary>
        public override string ToString()
        {
            string returnString = string.Empty;

            if (this.Value.IsNull)
            {
                returnString = new string(this.NullPaddingChar, this.FieldLength);
            }
            else
            {
                returnString = this.Value.ToString(this.FormatAttribute);

                if (returnString.Length < this.FieldLength)
                {
                    switch (this.PaddingType)
                    {
                        case PaddingType.Left:
                            returnString = returnString.PadLeft(this.FieldLength, this.PaddingChar);
                            break;

                        case PaddingType.Right:
                            returnString = returnString.PadRight(this.FieldLength, this.PaddingChar);
                            break;

                        // Reached only for a PaddingType value outside the two named members, such
                        // as one produced by a cast.
                        default:
                            throw new InvalidOperationException(string.Format(@"Unknown PaddingType enum {0}", this.PaddingType));
                    }
                }
            }

            return returnString;
        }
    }

    /// <summary>
    /// Holds either numeric settings or a format string for a field. Only one constructor runs, so
    /// the settings of the other keep their defaults of zero, false or null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class FieldFormatAttribute : Attribute
    {
        private int m_decimalCount;
        private bool m_signed;
        private string m_formatString;

        /// <summary>
        /// Zero decimals are accepted; only a negative count is rejected.
        /// </summary>
        public FieldFormatAttribute(int decimalCount, bool signed)
        {
            if (decimalCount < 0)
            {
                throw new ArgumentOutOfRangeException("decimalCount", "decimalCount should be greater than 0.");
            }

            this.m_decimalCount = decimalCount;
            this.m_signed = signed;
        }

        /// <summary>
        /// Null and empty format strings are both rejected.
        /// </summary>
        public FieldFormatAttribute(string formatString)
        {
            if (string.IsNullOrEmpty(formatString))
            {
                throw new ArgumentNullException("formatString");
            }

            this.m_formatString = formatString;
        }

        internal int DecimalCount
        {
            get
            {
                return this.m_decimalCount;
            }
        }

        internal bool Signed
        {
            get
            {
                return this.m_signed;
            }
        }

        internal string FormatString
        {
            get
            {
                return this.m_formatString;
            }
        }
    }
}
