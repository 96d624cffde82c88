using System;


namespace Garvidor.Common.EnumFiltering
{
    /// <summary>
    /// This allows enumerations to be filtered based on the presence of this attribute. An enum member can defined multiple
    /// instances of the enum filter attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple=true)]
    public class EnumFilterAttribute : Attribute
    {
        #region Member Variables
        private CountryCodeEnum m_filterCodeEnum;
        private EnumFilterType m_filterType;
        #endregion

        public EnumFilterAttribute(CountryCodeEnum includeCodeEnums)
        {
            m_filterCodeEnum = includeCodeEnums;
            m_filterType = EnumFilterType.Include;
        }

        /// <summary>
        /// Constructs an EnumFilterAttribute indicating the desired behaviour for including and excluding enumerated
        /// items, along with the items themselves
        /// </summary>
        /// <param name="filterType">The desired behaviour (include/exclude)</param>
        /// <param name="filterCodeEnums">The items</param>
        public EnumFilterAttribute(EnumFilterType filterType, CountryCodeEnum filterCodeEnums)
        {
            m_filterCodeEnum = filterCodeEnums;
            m_filterType = filterType;
        }


        /// <summary>
        /// The CountryCodeFilter(s) to use when filtering enumeration members. If this attribute is not present the 
        /// member will always be considered relevant, and returned when the enumeration is filtered.
        /// </summary>
        [Obsolete("Use Include/Exclude versions now to be more explicit")]
        public CountryCodeEnum FilterCodeEnum
        {
            get
            {
                return this.IncludeFilterCodeEnum;
            }
            set
            {
                this.IncludeFilterCodeEnum = value;
            }
        }


        /// <summary>
        /// The CountryCodeFilter(s) of countries to use when filtering enumeration members to only include listed enums.
        /// If this attribute is not present the member will always be considered relevant, and returned when 
        /// the enumeration is filtered.
        /// </summary>
        public CountryCodeEnum IncludeFilterCodeEnum
        {
            get
            {
                return (m_filterType==EnumFilterType.Include) ? m_filterCodeEnum : CountryCodeEnum.None;
            }
            set
            {
                m_filterCodeEnum = value;
                m_filterType = EnumFilterType.Include;
            }
        }
        /// <summary>
        /// The CountryCodeFilter(s) of countries to use when filtering enumeration members. Will ensure that only enums that have the specific code(s) will be returned.
        /// If this attribute is not present the member will always be considered relevant, and returned when 
        /// the enumeration is filtered.
        /// </summary>
        public CountryCodeEnum ExcludeFilterCodeEnum
        {
            get
            {
                return (m_filterType==EnumFilterType.Exclude) ? m_filterCodeEnum : CountryCodeEnum.None;
            }
            set
            {
                m_filterCodeEnum = value;
                m_filterType = EnumFilterType.Exclude;
            }
        }
    }
}
