/*
 * Marks a class with a record length that must be positive; the value is fixed at construction and
 * read back through MaxLength.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace Garvidor.Enterprise.Mappers
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class RecordAttribute : Attribute
    {
        private readonly int m_length;
        public RecordAttribute(int length)
        {
            // A length of 0 or less throws before the field is assigned.
            if (!(length > 0))
            {
                throw new ArgumentOutOfRangeException("length", "length should be greater than 0.");
            }
            m_length = length;
        }
        public int MaxLength
        {
            get
            {
                return m_length;
            }
        }
    }
}
