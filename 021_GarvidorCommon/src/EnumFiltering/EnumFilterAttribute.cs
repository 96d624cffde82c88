/*
 * Marks enum fields, possibly several times per field, with a set of countries and whether that
 * set is included or excluded. Countries are single-bit flags, so a set is their bitwise OR. One
 * stored set and one mode back both properties, and each property returns the set only when the
 * mode matches, otherwise None.
 */
using System;

namespace Garvidor.Common.EnumFiltering
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class EnumFilterAttribute : Attribute
    {
        /// <summary>
        /// This is the only storage for the set, and m_filterType decides which property exposes
        /// it.
        /// </summary>
        CountryCodeEnum m_filterCodeEnum;
        EnumFilterType m_filterType;

        /// <summary>
        /// The one-argument form always means Include.
        /// </summary>
        public EnumFilterAttribute(CountryCodeEnum includeCodeEnums)
        {
            m_filterCodeEnum = includeCodeEnums;
            m_filterType = EnumFilterType.Include;
        }

        public EnumFilterAttribute(EnumFilterType filterType, CountryCodeEnum filterCodeEnums)
        {
            this.m_filterCodeEnum = filterCodeEnums;
            this.m_filterType = filterType;
        }

        [Obsolete("Use Include/Exclude versions now to be more explicit")]
        public CountryCodeEnum FilterCodeEnum
        {
            // This forwards to the Include property, so assigning here also switches the mode to
            // Include.
            get { return IncludeFilterCodeEnum; }
            set { IncludeFilterCodeEnum = value; }
        }

        public CountryCodeEnum IncludeFilterCodeEnum
        {
            // For example, an Exclude attribute holding UK|ES (72) reads None here, while
            // ExcludeFilterCodeEnum returns 72.
            get { return m_filterType == EnumFilterType.Include ? m_filterCodeEnum : 0; }
            set
            {
                m_filterCodeEnum = value;
                m_filterType = EnumFilterType.Include;
            }
        }

        public CountryCodeEnum ExcludeFilterCodeEnum
        {
            get { return m_filterType == EnumFilterType.Exclude ? m_filterCodeEnum : 0; }
            set
            {
                // The set and the mode are overwritten together, so whichever property was
                // assigned last wins.
                m_filterCodeEnum = value;
                m_filterType = EnumFilterType.Exclude;
            }
        }

    }

    [Flags]
    public enum CountryCodeEnum
    {
        None = 0,

        /// <summary>
        /// bit 0
        /// </summary>
        AU = 1,
        /// <summary>
        /// bit 1
        /// </summary>
        IN = 2,
        /// <summary>
        /// bit 2
        /// </summary>
        IE = 4,
        /// <summary>
        /// bit 3
        /// </summary>
        UK = 8,
        /// <summary>
        /// bit 4
        /// </summary>
        ZA = 16,
        /// <summary>
        /// bit 5
        /// </summary>
        PT = 32,
        /// <summary>
        /// bit 6
        /// </summary>
        ES = 64,
        /// <summary>
        /// bit 7
        /// </summary>
        BR = 128,
        /// <summary>
        /// bit 8
        /// </summary>
        MX = 256,
        /// <summary>
        /// bit 9
        /// </summary>
        AE = 512,
        /// <summary>
        /// bit 10
        /// </summary>
        CR = 1024,

        /// <summary>
        /// 0x7FF sets bits 0 to 10, the OR of all eleven countries above.
        /// </summary>
        All = 0x7FF
    }

    public enum EnumFilterType
    {
        Include,
        Exclude
    }
}
