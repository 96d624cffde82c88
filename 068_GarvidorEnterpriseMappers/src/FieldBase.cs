using System;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Base field type
    /// </summary>
    /// <typeparam name="T">Data type</typeparam>
    public abstract class FieldBase<T>:IField
    {
        private T m_value;
        private string m_stringToParse;
        private FieldFormatAttribute m_parsingAttribute;

        /// <summary>
        /// Empty constructor that sets <typeparamref name="T"/> value to <see langword="default"/> value
        /// </summary>
        public FieldBase()
        {
            m_value = default(T);
        }    
        
        /// <summary>
        /// Constructor with specific type value
        /// </summary>
        /// <param name="value">Storage to set</param>
        internal FieldBase(T value)
        {
            m_value = value;
        }

        /// <summary>
        /// Field value
        /// </summary>
        public T Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Check if field does not contain value
        /// </summary>
        /// <returns><c>True</c> if field does not contain a value, <c>False</c> otherwise</returns>
        public bool IsNull
        {
            get { return m_value == null; }
            internal set { if (value) m_value = default(T); }
        }

        /// <summary>
        /// Format attribute that is used to parse the value of a field
        /// </summary>
        public FieldFormatAttribute FormatAttribute
        {
            get { return m_parsingAttribute; }
        }

        /// <summary>
        /// Parses stringToParse to set the field value
        /// </summary>
        /// <param name="stringToParse">String to parse the value from</param>
        public void Parse(string stringToParse)
        {
            Parse(null, stringToParse);
        }

        /// <summary>
        /// Parses stringToParse with attribute to set the field value
        /// </summary>
        /// <param name="attribute">Attribute based on which parsing should happen</param>
        /// <param name="stringToParse">String to parse the value from</param>
        public virtual void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            if (stringToParse == null)
            {
                throw new ArgumentNullException("stringToParse");
            }

            m_parsingAttribute = attribute;
            m_stringToParse = stringToParse;
        }

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string 
        /// </summary>
        /// <returns>The string representation of the value of this field</returns>
        public override string ToString()
        {
            return m_value.ToString();
        }

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string using format attribute
        /// </summary>
        /// <param name="formatter">Format attribute</param>
        /// <returns>The string representation of the value of this field with respect of the fields' Attribute</returns>
        public abstract string ToString(FieldFormatAttribute formatter);

        /// <summary>
        /// Returns the hash code for this field.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code of the value for this member.</returns> 
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        /// <summary>
        /// String to parse
        /// </summary>
        internal string StringToParse 
        {
            get { return m_stringToParse; }
        }
    }
}
