using System;
using Garvidor.Enterprise.Common;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Bool10Field field implementation. Supports values "0" - <c>False</c> and "1" - <c>True</c>
    /// </summary>
    public class Bool10Field : FieldBase<bool?>
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public Bool10Field()
            : base()
        {
        }

        /// <summary>
        /// Constructor with value
        /// </summary>
        /// <param name="value">Value</param>
        internal Bool10Field(bool? value)
            : base(value)
        {
        }

        #region Parse

        /// <summary>
        /// Parses stringToParse with attribute to set the field value.
        /// </summary>
        /// <param name="attribute">Attribute based on which parsing should happen</param>
        /// <param name="stringToParse">String to parse the value from</param>
        public override void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            base.Parse(attribute, stringToParse);      

            FieldParser.Parse(this, stringToParse);       
        }
        #endregion ////////////////////////////////////////////////// 														
        #region ToString

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string 
        /// </summary>
        /// <returns>The string representation of the value of this field</returns>
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string using format attribute
        /// </summary>
        /// <param name="formatter">Format attribute</param>
        /// <returns>The string representation of the value of this field with respect of the fields' Attribute</returns>
        public override string ToString(FieldFormatAttribute formatter)
        {        
            return IsNull ? string.Empty : Value.Value ? "1" : "0"; 
        }

        #endregion ////////////////////////////////////////////////// 														
        #region Equals

        /// <summary>
        /// Determines whether the specified object is equal to the current object
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns><c>True</c> if "obj" is of type <see cref="Bool10Field"/> and has the same value as the current Bool10Field, <c>False</c> otherwise</returns>
        public override bool Equals(object obj)
        {

            if (obj != null)
            {
                Bool10Field fieldToCompare = obj as Bool10Field;
                if (fieldToCompare == (Bool10Field)null)
                {
                    return false;
                }

                return fieldToCompare.Value == this.Value;
            }

            return false;
        }

        /// <summary>
        /// Returns the hash code for this field.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code of the value for this member.</returns> 
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Conversion operators

        /// <summary>
        /// Implicit cast operator from "bool" to <c>Bool10Field</c>
        /// </summary>
        /// <param name="value">"bool" value</param>
        /// <returns><c>Bool10Field</c> that corresponds to "bool" value</returns>
        public static implicit operator Bool10Field(bool value)
        {
            return new Bool10Field(value);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="BoolYNField"/> to <c>Bool10Field</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>Bool10Field</c> that corresponds to <c>BoolYNField</c> value</returns>
        public static implicit operator Bool10Field(BoolYNField value)
        {
            return new Bool10Field(value.Value);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="BoolTFField"/> to <c>Bool10Field</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>Bool10Field</c> that corresponds to <c>BoolTFField</c> value</returns>
        public static implicit operator Bool10Field(BoolTFField value)
        {
            return new Bool10Field(value.Value);
        }

        /// <summary>
        /// Explicit cast operator from <c>Bool10Field</c> to "bool"
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns>"bool" that corresponds to <c>Bool10Field</c> value</returns>
        public static explicit operator bool?(Bool10Field value)
        {
            return value.Value;
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Comparaison operators

        /// <summary>
        /// Returns a value indicating whether two instances of <c>Bool10Field</c> are equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator ==(Bool10Field x, Bool10Field y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value == y.Value;
            else if ((object)x == null && (object)y == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a value indicating whether two instances of <c>Bool10Field</c> are not equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y do not have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator !=(Bool10Field x, Bool10Field y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value != y.Value;
            else if ((object)x == null && (object)y == null)
                return false;
            else
                return true;
        }

        #endregion ////////////////////////////////////////////////// 														
    }

    /// <summary>
    /// BoolYNField field implementation. Supports values "N" - <c>False</c> and "Y" - <c>True</c>
    /// </summary>
    public class BoolYNField : FieldBase<bool?>
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public BoolYNField()
            : base()
        {
        }

        /// <summary>
        /// Constructor with value
        /// </summary>
        /// <param name="value">Value</param>
        internal BoolYNField(bool? value)
            : base(value)
        {
        }

        #region Parse

        /// <summary>
        /// Parses stringToParse with attribute to set the field value.
        /// </summary>
        /// <param name="attribute">Attribute based on which parsing should happen</param>
        /// <param name="stringToParse">String to parse the value from</param>
        public override void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            base.Parse(attribute, stringToParse);      

            FieldParser.Parse(this, stringToParse);       
        }
        #endregion ////////////////////////////////////////////////// 														
        #region ToString

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string 
        /// </summary>
        /// <returns>The string representation of the value of this field</returns>
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string using format attribute
        /// </summary>
        /// <param name="formatter">Format attribute</param>
        /// <returns>The string representation of the value of this field with respect of the fields' Attribute</returns>
        public override string ToString(FieldFormatAttribute formatter)
        {        
            return IsNull ? string.Empty : Value.Value ? "Y" : "N"; 
        }

        #endregion ////////////////////////////////////////////////// 														
        #region Equals

        /// <summary>
        /// Determines whether the specified object is equal to the current object
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns><c>True</c> if "obj" is of type <see cref="BoolYNField"/> and has the same value as the current BoolYNField, <c>False</c> otherwise</returns>
        public override bool Equals(object obj)
        {

            if (obj != null)
            {
                BoolYNField fieldToCompare = obj as BoolYNField;
                if (fieldToCompare == (BoolYNField)null)
                {
                    return false;
                }

                return fieldToCompare.Value == this.Value;
            }

            return false;
        }

        /// <summary>
        /// Returns the hash code for this field.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code of the value for this member.</returns> 
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Conversion operators

        /// <summary>
        /// Implicit cast operator from "bool" to <c>BoolYNField</c>
        /// </summary>
        /// <param name="value">"bool" value</param>
        /// <returns><c>BoolYNField</c> that corresponds to "bool" value</returns>
        public static implicit operator BoolYNField(bool value)
        {
            return new BoolYNField(value);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="Bool10Field"/> to <c>BoolYNField</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>BoolYNField</c> that corresponds to <c>Bool10Field</c> value</returns>
        public static implicit operator BoolYNField(Bool10Field value)
        {
            return new BoolYNField(value.Value);
        }
        
        /// <summary>
        /// Implicit cast operator from <see cref="BoolTFField"/> to <c>BoolYNField</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>BoolYNField</c> that corresponds to <c>BoolTFField</c> value</returns>
        public static implicit operator BoolYNField(BoolTFField value)
        {
            return new BoolYNField(value.Value);
        }

        /// <summary>
        /// Explicit cast operator from <c>BoolYNField</c> to "bool"
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns>"bool" that corresponds to <c>BoolYNField</c> value</returns>
        public static explicit operator bool?(BoolYNField value)
        {
            return value.Value;
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Comparaison operators

        /// <summary>
        /// Returns a value indicating whether two instances of <c>BoolYNField</c> are equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator ==(BoolYNField x, BoolYNField y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value == y.Value;
            else if ((object)x == null && (object)y == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a value indicating whether two instances of <c>BoolYNField</c> are not equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y do not have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator !=(BoolYNField x, BoolYNField y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value != y.Value;
            else if ((object)x == null && (object)y == null)
                return false;
            else
                return true;
        }

        #endregion ////////////////////////////////////////////////// 														
    }

    /// <summary>
    /// BoolTFField field implementation. Supports values "F" - <c>False</c> and "T" - <c>True</c>
    /// </summary>
    public class BoolTFField : FieldBase<bool?>
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public BoolTFField()
            : base()
        {
        }

        /// <summary>
        /// Constructor with value
        /// </summary>
        /// <param name="value">Value</param>
        internal BoolTFField(bool? value)
            : base(value)
        {
        }

        #region Parse

        /// <summary>
        /// Parses stringToParse with attribute to set the field value.
        /// </summary>
        /// <param name="attribute">Attribute based on which parsing should happen</param>
        /// <param name="stringToParse">String to parse the value from</param>
        public override void Parse(FieldFormatAttribute attribute, string stringToParse)
        {
            base.Parse(attribute, stringToParse);      

            FieldParser.Parse(this, stringToParse);       
        }
        #endregion ////////////////////////////////////////////////// 														
        #region ToString

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string 
        /// </summary>
        /// <returns>The string representation of the value of this field</returns>
        public override string ToString()
        {
            return ToString(null);
        }

        /// <summary>
        /// Converts the numeric value of this field to its equivalent string using format attribute
        /// </summary>
        /// <param name="formatter">Format attribute</param>
        /// <returns>The string representation of the value of this field with respect of the fields' Attribute</returns>
        public override string ToString(FieldFormatAttribute formatter)
        {        
            return IsNull ? string.Empty : Value.Value ? "T" : "F"; 
        }

        #endregion ////////////////////////////////////////////////// 														
        #region Equals

        /// <summary>
        /// Determines whether the specified object is equal to the current object
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns><c>True</c> if "obj" is of type <see cref="BoolTFField"/> and has the same value as the current BoolTFField, <c>False</c> otherwise</returns>
        public override bool Equals(object obj)
        {

            if (obj != null)
            {
                BoolTFField fieldToCompare = obj as BoolTFField;
                if (fieldToCompare == (BoolTFField)null)
                {
                    return false;
                }

                return fieldToCompare.Value == this.Value;
            }

            return false;
        }

        /// <summary>
        /// Returns the hash code for this field.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code of the value for this member.</returns> 
        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Conversion operators

        /// <summary>
        /// Implicit cast operator from "bool" to <c>BoolTFField</c>
        /// </summary>
        /// <param name="value">"bool" value</param>
        /// <returns><c>BoolTFField</c> that corresponds to "bool" value</returns>
        public static implicit operator BoolTFField(bool value)
        {
            return new BoolTFField(value);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="Bool10Field"/> to <c>BoolTFField</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>BoolTFField</c> that corresponds to <c>Bool10Field</c> value</returns>
        public static implicit operator BoolTFField(Bool10Field value)
        {
            return new BoolTFField(value.Value);
        }

        /// <summary>
        /// Implicit cast operator from <see cref="BoolYNField"/> to <c>BoolTFField</c>
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns><c>BoolTFField</c> that corresponds to <c>BoolYNField</c> value</returns>
        public static implicit operator BoolTFField(BoolYNField value)
        {
            return new BoolTFField(value.Value);
        }

        /// <summary>
        /// Explicit cast operator from <c>BoolTFField</c> to "bool"
        /// </summary>
        /// <param name="value">Field to convert</param>
        /// <returns>"bool" that corresponds to <c>BoolTFField</c> value</returns>
        public static explicit operator bool?(BoolTFField value)
        {
            return value.Value;
        }

        #endregion ////////////////////////////////////////////////// 														

        #region Comparaison operators

        /// <summary>
        /// Returns a value indicating whether two instances of <c>BoolTFField</c> are equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator ==(BoolTFField x, BoolTFField y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value == y.Value;
            else if ((object)x == null && (object)y == null)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns a value indicating whether two instances of <c>BoolTFField</c> are not equal.
        /// </summary>
        /// <param name="x">First value.</param>
        /// <param name="y">Second value.</param>
        /// <returns><c>true</c> if x and y do not have the same value; otherwise, <c>false</c>.</returns>
        public static bool operator !=(BoolTFField x, BoolTFField y)
        {
            if ((object)x != null && (object)y != null)
                return x.Value != y.Value;
            else if ((object)x == null && (object)y == null)
                return false;
            else
                return true;
        }

        #endregion ////////////////////////////////////////////////// 														
    }    
}
