using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Newly developed high performance replacement for the soul destroying, performance crippling, 
    /// no 1 cause of production company death, Microsoft implemented decimal / money datatype
    /// This puppy was purpose built to handle, gracefully, all possible values of automotive (or any industry) currency.
    /// </summary>
    [DataContract()]
    public class Currency : IConvertible, System.IComparable
    {
        /// <summary>
        /// It's just a double. Felt like having a little fun, trying to make life easier for us using this class. 
        /// It's been a real headache (read time sink) with the current implementations.
        /// So hey, let's get rid of all the nasty Nullable<Decimal>, Decimal? and .Subtract(), .Multiply(), .Add() etc.
        /// Who really thinks:
        ///     decimal value = (decimal) cell1 * ( (decimal) cell2 * (decimal) cell3 );
        /// Is easier to understand and maintain than:
        ///     double value = cell1 * (cell2 * cell3);
        /// I didn't, so I made this crazy new data type. We can all live happy lives now!
        /// </summary>
        private double innerValue;

        [DataMember]
        private double InnerValue
        {
            get { return innerValue; }
            set { innerValue = value; }
        }

        /// <summary>
        /// Parameterless Constructor required for serialization.
        /// </summary>
        public Currency()
        {
        }

        /// <summary>
        /// Parameterised constructor that only accepts a double value.
        /// Required to handle implicit castings from all numeric types including shorts, etc.
        /// We have to force the rest through the double constructor: 
        /// http://msdn.microsoft.com/en-us/library/assetsortedbyproduct(VS.80).aspx page 118
        /// "If you do not specify the parameter type as double, the C# complier looks for an implicit 
        /// conversion from the parameter type to double, short will be implicitly castable to double":
        /// short digitalAmount = 4;
        /// Axcurrency number = digitalAmount;
        /// </summary>
        /// <param name="value"></param>
        public Currency(double value)
        {
            innerValue = value;
        }
        public static Currency Zero { get { return new Currency(0.0); } }
        #region operator overrides
        public static implicit operator Currency(double value)
        {
            return new Currency(value);
        }
        public static implicit operator Currency(Int32 value)
        {
            return new Currency(Convert.ToDouble(value));
        }
        public static implicit operator Currency(decimal value)
        {
            return new Currency(Convert.ToDouble(value));
        }

        public static implicit operator double(Currency value)
        {
            if (value != null) return value.innerValue;
            else return 0;
        }

        public static explicit operator Int32(Currency value)
        {
            if (value != null) return Convert.ToInt32(value.innerValue);
            else return 0;
        }

        public static explicit operator decimal(Currency value)
        {
            if (value != null) return (decimal)value.innerValue;
            else return 0;
        }

        public static bool operator !=(Currency x, Currency y)
        {
            object xObj = (object)x;
            object yObj = (object)y;
            if (xObj != null && yObj != null) return !(x.innerValue == y.innerValue);
            else if (xObj == null && yObj == null) return false;
            else return true;
        }

        public static bool operator ==(Currency x, Currency y)
        {
            object xObj = (object)x;
            object yObj = (object)y;
            if (xObj != null && yObj != null) return x.innerValue == y.innerValue;
            else if (xObj == null && yObj == null) return true;
            else return false;
        }

        public static bool operator >(Currency x, Currency y)
        {
            return (x == null ? 0 : x.innerValue) > (y == null ? 0 : y.innerValue);

        }

        public static bool operator <(Currency x, Currency y)
        {
            return (x == null ? 0 : x.innerValue) < (y == null ? 0 : y.innerValue);
        }

        public static Currency operator +(Currency x, Currency y)
        {
            return new Currency((x == null ? 0 : x.innerValue) + (y == null ? 0 : y.innerValue));
        }

        public static Currency operator -(Currency x, Currency y)
        {
            return new Currency((x == null ? 0 : x.innerValue) - (y == null ? 0 : y.innerValue));
        }

        public static Currency operator *(Currency x, Currency y)
        {
            return new Currency((x == null ? 0 : x.innerValue) * (y == null ? 0 : y.innerValue));
        }

        public static Currency operator /(Currency x, Currency y)
        {
            return new Currency((x == null ? 0 : x.innerValue) / (y == null ? 0 : y.innerValue));
        }
        #endregion

        #region Object overrides
        /// <summary>
        /// Required because we override Equals(). We still want to have a valid hashcode.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return this.innerValue.GetHashCode();
        }

        /// <summary>
        /// We overrode this because we want to allow the Currency to be equal to the dervied .NET types (int, double etc.)
        /// </summary>
        /// <param name="obj">The object the Currency is being compared to. You should never recieve a value other than a numeric type.</param>
        /// <returns>
        /// Either true or false. Meaning, equal or not.
        /// </returns>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj != null && obj is Currency) return this.innerValue == ((Currency)obj).innerValue;
            }
            catch (Exception) { return false; }
            if (obj is int || obj is decimal) return this.innerValue == Convert.ToDouble(obj);
            return this.innerValue.Equals(obj);
        }

        #region ToString() overrides
        public String ToString(string format)
        {
            return innerValue.ToString(format);
        }
        public override string ToString()
        { // The defualt should be to format it to 2 decimal places with the commas.
            return innerValue.ToString("N");
        }
        #endregion
        #endregion

        #region IConvertible methods
        public ulong ToUInt64(IFormatProvider provider)
        {
            return Convert.ToUInt64(innerValue);
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            return Convert.ToSByte(innerValue);
        }

        public double ToDouble(IFormatProvider provider)
        {
            return Convert.ToDouble(innerValue);
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return Convert.ToDateTime(innerValue);
        }

        public float ToSingle(IFormatProvider provider)
        {
            return Convert.ToSingle(innerValue);
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            return Convert.ToBoolean(innerValue);
        }

        public int ToInt32(IFormatProvider provider)
        {
            return Convert.ToInt32(innerValue);
        }

        public UInt16 ToUInt16(IFormatProvider provider)
        {
            return Convert.ToUInt16(innerValue);
        }

        public Int16 ToInt16(IFormatProvider provider)
        {
            return Convert.ToInt16(innerValue);
        }

        string IConvertible.ToString(IFormatProvider provider)
        {
            return innerValue.ToString("N");
        }

        public byte ToByte(IFormatProvider provider)
        {
            return Convert.ToByte(innerValue);
        }

        public char ToChar(IFormatProvider provider)
        {
            return Convert.ToChar(innerValue);
        }

        public long ToInt64(IFormatProvider provider)
        {
            return Convert.ToInt64(innerValue);
        }

        public TypeCode GetTypeCode()
        {
            return TypeCode.Empty;
        }


        public decimal ToDecimal(IFormatProvider provider)
        {
            return Convert.ToDecimal(innerValue);
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            return null;
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            return Convert.ToUInt32(innerValue);
        }
        #endregion
        #region IComparable Methods
        /// <summary>
        /// A comparator, can only compare to objects of type Currency.
        /// Allows the class to be used in any collection that derives from ICollection, which allows sorting to take place.
        /// </summary>
        /// <param name="obj">Object of Type Currency</param>
        /// <returns>-1 if the current instance comes before the object in the sort order. 0 if the current instance is equal
        /// to the object. 1 if the current instance follows the object in the sort order.</returns>
        public int CompareTo(Object obj)
        {
            if (obj is Currency)
            {
                Currency currentObj = (Currency)obj;
                return this.innerValue.CompareTo(currentObj.innerValue);
            }
            else
            {
                throw new ArgumentException("Object is not a Currency");
            }
        }
        #endregion
    }


}
