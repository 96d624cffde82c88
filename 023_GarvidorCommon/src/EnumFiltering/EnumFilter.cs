/*
 * Selects which members of an enum type apply to a set of countries, based on the
 * EnumFilterAttribute instances on each member's field. Filter examines every declared name of the
 * type, while ApplyFilter examines only the values the caller passes in. Each of the two tests the
 * country flags in cc one at a time and calls its single-country method for each flag that is set.
 * It merges the results through UniqueEnumList, so a value kept for several countries appears
 * once, at the position of the first country that kept it. The two single-country methods apply
 * the include and exclude rules differently, so the same attributes can give different results.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.EnumFiltering
{
    public class EnumFilter
    {
        private static readonly char[] TAG_DELIMETER = new char[] { ',', ';' };

        /// <summary>
        /// Tests thirteen flags: AU, IE, IN, UK, ZA, PT, ES, BR, MX, CR, AE, SG and MT; other bits
        /// in cc add nothing. The argument checks live in FilterSingleCountryCode, so when cc holds
        /// none of these flags the type is never checked and an empty array comes back.
        /// </summary>
        internal static Enum[] Filter(Type type, CountryCodeEnum cc)
        {
            // Deduplication is needed because a member kept for both AU and UK would otherwise
            // appear twice, and because aliased names parse to the same value.
            UniqueEnumList result = new UniqueEnumList();
            if ((cc & CountryCodeEnum.AU) == CountryCodeEnum.AU)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.AU));
            }
            if ((cc & CountryCodeEnum.IE) == CountryCodeEnum.IE)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.IE));
            }
            if ((cc & CountryCodeEnum.IN) == CountryCodeEnum.IN)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.IN));
            }
            if ((cc & CountryCodeEnum.UK) == CountryCodeEnum.UK)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.UK));
            }
            if ((cc & CountryCodeEnum.ZA) == CountryCodeEnum.ZA)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.ZA));
            }
            if ((cc & CountryCodeEnum.PT) == CountryCodeEnum.PT)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.PT));
            }
            if ((cc & CountryCodeEnum.ES) == CountryCodeEnum.ES)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.ES));
            }
            if ((cc & CountryCodeEnum.BR) == CountryCodeEnum.BR)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.BR));
            }
            if ((cc & CountryCodeEnum.MX) == CountryCodeEnum.MX)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.MX));
            }
            if ((cc & CountryCodeEnum.CR) == CountryCodeEnum.CR)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.CR));
            }
            if ((cc & CountryCodeEnum.AE) == CountryCodeEnum.AE)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.AE));
            }
            if ((cc & CountryCodeEnum.SG) == CountryCodeEnum.SG)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.SG));
            }
            if ((cc & CountryCodeEnum.MT) == CountryCodeEnum.MT)
            {
                result.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.MT));
            }

            return result.ToArray();
        }

        /// <summary>
        /// For each declared name: a member with no EnumFilterAttribute is always kept. Otherwise
        /// it is kept if any attribute's include set contains every bit of filterFor, or if some
        /// attribute has a non-None exclude set and no exclude set contains filterFor. Inclusion
        /// therefore beats exclusion, and a member whose attributes only include other countries is
        /// dropped.
        /// </summary>
        internal static Enum[] FilterSingleCountryCode(Type type, CountryCodeEnum filterFor)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (!type.IsEnum)
            {
                throw new ArgumentException("Only enums are supported for filtering.", "type");
            }

            List<Enum> result = new List<Enum>();
            // GetNames lists aliases too, so two names that share a value both produce that value,
            // and the array returned here can hold it twice.
            string[] names = Enum.GetNames(type);
            foreach (string name in names)
            {
                List<EnumFilterAttribute> filters = new List<EnumFilterAttribute>();
                System.Reflection.FieldInfo field = type.GetField(name);
                // With inherit set to false, only attributes placed directly on the member's field
                // are read.
                object[] customAttributes = field.GetCustomAttributes(typeof(EnumFilterAttribute), false);
                if (customAttributes.Length > 0)
                {
                    foreach (object customAttribute in customAttributes)
                    {
                        if (customAttribute is EnumFilterAttribute)
                        {
                            filters.Add(customAttribute as EnumFilterAttribute);
                        }
                    }
                }

                if (filters.Count == 0)
                {
                    result.Add((Enum)Enum.Parse(type, name));
                }
                else
                {
                    bool bExclude = false;
                    bool bInclude = false;
                    bool bIncludeFilterEnumFound = false;
                    bool bExcludeFilterEnumFound = false;
                    foreach (EnumFilterAttribute filterAttribute in filters)
                    {
                        if (filterAttribute.IncludeFilterCodeEnum != CountryCodeEnum.None)
                        {
                            bIncludeFilterEnumFound = true;
                        }
                        if (filterAttribute.ExcludeFilterCodeEnum != CountryCodeEnum.None)
                        {
                            bExcludeFilterEnumFound = true;
                        }
                        // The test needs every bit of filterFor in the include set; an include set
                        // of None never matches a nonzero filterFor.
                        if ((filterAttribute.IncludeFilterCodeEnum & filterFor) == filterFor)
                        {
                            bInclude = true;
                        }

                        if ((filterAttribute.ExcludeFilterCodeEnum & filterFor) == filterFor)
                        {
                            bExclude = true;
                        }
                    }

                    // Worked example for filterFor = UK: [Include = AU] matches nothing and has no
                    // exclude set, so the member is dropped. [Exclude = AU] sets
                    // bExcludeFilterEnumFound but not bExclude, so it is kept. [Exclude = UK] sets
                    // bExclude, so it is dropped.
                    if ((bInclude) || ((bExcludeFilterEnumFound) && (!bExclude)))
                        result.Add((Enum)Enum.Parse(type, name));
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Uses the same merging as Filter, but over seventeen flags: those of Filter plus AR, CO,
        /// VE and CL. AE is tested before CR here, so results for those two countries come out in a
        /// different order than from Filter. A null enums array is rejected only once some flag
        /// matches.
        /// </summary>
        public static Enum[] ApplyFilter(Type type, Array enums, CountryCodeEnum cc)
        {
            UniqueEnumList result = new UniqueEnumList();
            if ((cc & CountryCodeEnum.AU) == CountryCodeEnum.AU)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.AU));
            }
            if ((cc & CountryCodeEnum.IE) == CountryCodeEnum.IE)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.IE));
            }
            if ((cc & CountryCodeEnum.IN) == CountryCodeEnum.IN)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.IN));
            }
            if ((cc & CountryCodeEnum.UK) == CountryCodeEnum.UK)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.UK));
            }
            if ((cc & CountryCodeEnum.ZA) == CountryCodeEnum.ZA)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.ZA));
            }
            if ((cc & CountryCodeEnum.PT) == CountryCodeEnum.PT)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.PT));
            }
            if ((cc & CountryCodeEnum.ES) == CountryCodeEnum.ES)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.ES));
            }
            if ((cc & CountryCodeEnum.BR) == CountryCodeEnum.BR)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.BR));
            }
            if ((cc & CountryCodeEnum.MX) == CountryCodeEnum.MX)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.MX));
            }
            if ((cc & CountryCodeEnum.AE) == CountryCodeEnum.AE)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.AE));
            }
            if ((cc & CountryCodeEnum.CR) == CountryCodeEnum.CR)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.CR));
            }
            if ((cc & CountryCodeEnum.AR) == CountryCodeEnum.AR)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.AR));
            }
            if ((cc & CountryCodeEnum.CO) == CountryCodeEnum.CO)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.CO));
            }
            if ((cc & CountryCodeEnum.VE) == CountryCodeEnum.VE)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.VE));
            }
            if ((cc & CountryCodeEnum.CL) == CountryCodeEnum.CL)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.CL));
            }
            if ((cc & CountryCodeEnum.SG) == CountryCodeEnum.SG)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.SG));
            }
            if ((cc & CountryCodeEnum.MT) == CountryCodeEnum.MT)
            {
                result.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.MT));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Walks each value's attributes in order and stops at the first decision. An include set
        /// containing filterFor keeps the value, and an exclude set containing filterFor drops it.
        /// A non-None exclude set that does not match marks the value as kept unless a later
        /// attribute decides otherwise. The first deciding attribute wins, so the result can depend
        /// on the order in which reflection returns the attributes. Values without attributes are
        /// kept.
        /// </summary>
        internal static Enum[] ApplySingleCountryCodeFilter(Type type, Array enums, CountryCodeEnum filterFor)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            if (!type.IsEnum)
            {
                throw new ArgumentException("Only enums are supported for filtering.", "type");
            }

            if (enums == null)
            {
                throw new ArgumentNullException("enums");
            }

            List<Enum> result = new List<Enum>();
            // Each element must be an Enum whose ToString text is a declared name of type; a
            // combined flags value or an undefined number yields text that names no field.
            foreach (Enum originalEnumeration in enums)
            {
                List<EnumFilterAttribute> filters = new List<EnumFilterAttribute>();
                string name = originalEnumeration.ToString();
                System.Reflection.FieldInfo field = type.GetField(name);
                object[] customAttributes = field.GetCustomAttributes(typeof(EnumFilterAttribute), false);
                if (customAttributes.Length > 0)
                {
                    foreach (object customAttribute in customAttributes)
                    {
                        if (customAttribute is EnumFilterAttribute)
                        {
                            filters.Add(customAttribute as EnumFilterAttribute);
                        }
                    }
                }

                if (filters.Count == 0)
                {
                    result.Add(originalEnumeration);
                }
                else
                {
                    bool bExcludeFilterFound = false;
                    foreach (EnumFilterAttribute filterAttribute in filters)
                    {
                        // Include is checked before exclude within one attribute, so an attribute
                        // that both includes and excludes filterFor keeps the value.
                        if ((filterAttribute.IncludeFilterCodeEnum != CountryCodeEnum.None) && ((filterAttribute.IncludeFilterCodeEnum & filterFor) == filterFor))
                        {
                            result.Add(originalEnumeration);
                            // Cleared so that the check after the loop does not add the same value
                            // a second time.
                            bExcludeFilterFound = false;
                            break;
                        }

                        if (filterAttribute.ExcludeFilterCodeEnum != CountryCodeEnum.None)
                        {
                            // Worked example for filterFor = UK with [Exclude = AU] followed by
                            // [Exclude = UK]: the first sets this flag, the second clears it and
                            // stops, so the value is dropped. With only [Exclude = AU] the flag
                            // stays set and the value is kept.
                            bExcludeFilterFound = true;
                            if ((filterAttribute.ExcludeFilterCodeEnum & filterFor) == filterFor)
                            {
                                bExcludeFilterFound = false;
                                break;
                            }
                        }
                    }

                    // Reached with true only when no attribute included filterFor and no exclude
                    // set matched. A value whose only attribute includes other countries leaves
                    // the flag false and is dropped.
                    if (bExcludeFilterFound)
                    {
                        result.Add(originalEnumeration);
                    }
                }
            }

            return result.ToArray();
        }
    }
}
