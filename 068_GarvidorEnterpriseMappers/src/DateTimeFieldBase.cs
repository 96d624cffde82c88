using System;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Field Implementation for dates (no time)
    /// </summary>
    public abstract class DateTimeFieldBase : FieldBase<DateTime?>
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public DateTimeFieldBase()
            : base()
        {
        }

        /// <summary>
        /// Constructor with specific value
        /// </summary>
        /// <param name="value">Value</param>
        internal DateTimeFieldBase(DateTime value)
            : base(value)
        {
        }
    }
}
