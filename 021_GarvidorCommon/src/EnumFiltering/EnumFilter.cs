/*
 * Picks which members of an enum type apply to one or more countries by reading the
 * EnumFilterAttribute instances on each member. Filter scans every declared member, while
 * ApplyFilter looks only at the values a caller passes in. Both split the country mask into single
 * codes and run the matching single-code method once per code. They merge the results in a
 * UniqueEnumList, so a member allowed for several codes appears once. Members without the
 * attribute are always kept, but the two single-code methods weigh include and exclude masks by
 * different rules, so one attribute can give different answers in each.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garvidor.Common.EnumFiltering
{
    internal class EnumFilter
    {
        private static readonly char[] TAG_DELIMETER = { ',', ';' };

        /// <summary>
        /// Filters enums with multiple country codes.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cc">Country codes.</param>
        /// <returns></returns>
        internal static Enum[] Filter(Type type, CountryCodeEnum cc)
        {
            // Results are merged in the order of the checks below, so members allowed for the
            // first matching code come first, and later codes only add members not yet in the
            // list.
            UniqueEnumList list = new UniqueEnumList();
            // Each test is true only when every bit of that code is set in cc; for example cc = GB
            // | DE runs the single filter for GB and then for DE.
            if ((cc & CountryCodeEnum.GB) == CountryCodeEnum.GB)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.GB));
            }
            if ((cc & CountryCodeEnum.ML) == CountryCodeEnum.ML)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.ML));
            }
            if ((cc & CountryCodeEnum.BE) == CountryCodeEnum.BE)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.BE));
            }
            if ((cc & CountryCodeEnum.DE) == CountryCodeEnum.DE)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.DE));
            }
            if ((cc & CountryCodeEnum.FR) == CountryCodeEnum.FR)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.FR));
            }
            if ((cc & CountryCodeEnum.IA) == CountryCodeEnum.IA)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.IA));
            }
            if ((cc & CountryCodeEnum.ZA) == CountryCodeEnum.ZA)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.ZA));
            }
            if ((cc & CountryCodeEnum.SPA) == CountryCodeEnum.SPA)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.SPA));
            }
            if ((cc & CountryCodeEnum.IT) == CountryCodeEnum.IT)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.IT));
            }
            if ((cc & CountryCodeEnum.NL) == CountryCodeEnum.NL)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.NL));
            }
            if ((cc & CountryCodeEnum.SE) == CountryCodeEnum.SE)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.SE));
            }
            if ((cc & CountryCodeEnum.AU) == CountryCodeEnum.AU)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.AU));
            }
            if ((cc & CountryCodeEnum.NZ) == CountryCodeEnum.NZ)
            {
                list.AddRange(FilterSingleCountryCode(type, CountryCodeEnum.NZ));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Filters an enum and returns adjusted result.
        /// </summary>
        /// <param name="type">Type that is enum.</param>
        /// <param name="filterFor">Country code for filter enums.</param>
        /// <returns></returns>
        internal static Enum[] FilterSingleCountryCode(Type type, CountryCodeEnum filterFor)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            // Enum.GetNames and Enum.Parse below need an enum type, so other types are turned away
            // here with an argument exception.
            if (!type.IsEnum)
            {
                throw new ArgumentException("Only enums are supported for filtering.", "type");
            }
            List<Enum> resultList = new List<Enum>();

            // Gets the enum names list.
            string[] enumNames = Enum.GetNames(type);

            // Filters each enum.
            FieldInfo field;
            object[] attributes;
            List<EnumFilterAttribute> customAttributes;

            // GetNames yields every declared name, including names that share a value, and each
            // name is matched to its own field, so the attributes on that exact member are read.
            foreach (string enumName in enumNames)
            {
                // A fresh list per member keeps one member's attributes from affecting the next.
                customAttributes = new List<EnumFilterAttribute>();
                // Try to find the custom attribute 
                field = type.GetField(enumName);
                // inherit is false, so only attributes written directly on the field count.
                attributes = field.GetCustomAttributes(typeof(EnumFilterAttribute), false);
                if (attributes.Length > 0)
                {
                    foreach (object attribute in attributes)
                    {
                        if (attribute is EnumFilterAttribute)
                        {
                            // Return custom attribute list if matching enum found.
                            customAttributes.Add(attribute as EnumFilterAttribute);
                        }
                    }
                }
                // A member with no filter attribute is kept for every code, and Enum.Parse turns
                // its name back into a boxed value of type for the Enum[] result.
                if (customAttributes.Count == 0)
                {
                    // Find the enum that does not have any attribute.
                    resultList.Add((Enum)Enum.Parse(type, enumName));
                }
                else
                {
                    // The three flags are gathered over all attributes of the member, so attribute
                    // order does not matter in this method.
                    bool excluded = false;
                    bool hasExclude = false;
                    bool include = false;
                    foreach (EnumFilterAttribute customAttribute in customAttributes)
                    {
                        // hasExclude records that some attribute names an exclusion at all,
                        // whether or not it names filterFor.
                        if (customAttribute.ExcludeFilterCodeEnum != CountryCodeEnum.None)
                            hasExclude = true;
                        // An include mask matches when it holds all bits of filterFor; for example
                        // Include = GB | DE with filterFor = DE gives (GB | DE) & DE == DE, so
                        // include becomes true.
                        if ((customAttribute.IncludeFilterCodeEnum
                                & filterFor) == filterFor)
                            include = true;
                        if ((customAttribute.ExcludeFilterCodeEnum
                                & filterFor) == filterFor)
                            excluded = true;

                    }

                    // Include wins over exclude, so a member named in an include mask is kept even
                    // if an exclude mask also names the code. Otherwise a member with an exclude
                    // mask is kept for every code that mask leaves out; for example Exclude = FR
                    // keeps it for GB but drops it for FR. A member whose attributes carry only
                    // include masks that miss filterFor is dropped.
                    if (include || (hasExclude && !excluded))
                        resultList.Add((Enum)Enum.Parse(type, enumName));
                }
            }
            return resultList.ToArray();
        }

        /// <summary>
        /// Filters enums with multiple country codes.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="enums">Input enums.</param>
        /// <param name="cc">Country codes.</param>
        /// <returns></returns>
        internal static Enum[] ApplyFilter(Type type, Array enums, CountryCodeEnum cc)
        {
            // Same per-code merging as Filter, but each pass only looks at the values in enums, so
            // the result holds only values from that array, each once, ordered by code and then by
            // their order in enums.
            UniqueEnumList list = new UniqueEnumList();
            if ((cc & CountryCodeEnum.GB) == CountryCodeEnum.GB)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.GB));
            }
            if ((cc & CountryCodeEnum.ML) == CountryCodeEnum.ML)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.ML));
            }
            if ((cc & CountryCodeEnum.BE) == CountryCodeEnum.BE)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.BE));
            }
            if ((cc & CountryCodeEnum.DE) == CountryCodeEnum.DE)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.DE));
            }
            if ((cc & CountryCodeEnum.FR) == CountryCodeEnum.FR)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.FR));
            }
            if ((cc & CountryCodeEnum.IA) == CountryCodeEnum.IA)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.IA));
            }
            if ((cc & CountryCodeEnum.ZA) == CountryCodeEnum.ZA)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.ZA));
            }
            if ((cc & CountryCodeEnum.SPA) == CountryCodeEnum.SPA)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.SPA));
            }
            if ((cc & CountryCodeEnum.IT) == CountryCodeEnum.IT)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.IT));
            }
            if ((cc & CountryCodeEnum.NL) == CountryCodeEnum.NL)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.NL));
            }
            if ((cc & CountryCodeEnum.SE) == CountryCodeEnum.SE)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.SE));
            }
            if ((cc & CountryCodeEnum.AU) == CountryCodeEnum.AU)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.AU));
            }
            if ((cc & CountryCodeEnum.NZ) == CountryCodeEnum.NZ)
            {
                list.AddRange(ApplySingleCountryCodeFilter(type, enums, CountryCodeEnum.NZ));
            }
            return list.ToArray();
        }

        /// <summary>
        /// Filters an enum and returns adjusted result.
        /// </summary>
        /// <param name="type">Type that is enum.</param>
        /// <param name="enums"></param>
        /// <param name="filterFor">Country code for filter.</param>
        /// <returns></returns>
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
            // Its elements must also be boxed enum values, since the foreach below casts each one
            // to Enum.
            if (enums == null)
            {
                throw new ArgumentNullException("enums");
            }
            List<Enum> resultList = new List<Enum>();

            // Filters each enum.
            FieldInfo field;
            object[] attributes;
            List<EnumFilterAttribute> customAttributes;

            // Each value's ToString name is looked up as a field on type, so every element must be
            // a single declared member of type; a flag combination or an undefined number has no
            // field of that name.
            foreach (Enum e in enums)
            {
                customAttributes = new List<EnumFilterAttribute>();
                // Try to find the custom attribute 
                field = type.GetField(e.ToString());
                attributes = field.GetCustomAttributes(typeof(EnumFilterAttribute), false);
                if (attributes.Length > 0)
                {
                    foreach (object attribute in attributes)
                    {
                        if (attribute is EnumFilterAttribute)
                        {
                            // Return custom attribute list if matching enum found.
                            customAttributes.Add(attribute as EnumFilterAttribute);
                        }
                    }
                }

                // Values without the attribute are kept for every code, as in
                // FilterSingleCountryCode.
                if (customAttributes.Count == 0)
                {
                    // Find the enum that does not have any attribute.
                    resultList.Add(e);
                }
                else
                {
                    // Here the attributes are read in order and the first deciding one settles the
                    // value. A true exclude means the value is kept: an exclude mask that leaves
                    // filterFor out sets the mark, while one that names filterFor clears it and
                    // ends the loop.
                    bool exclude = false;
                    foreach (EnumFilterAttribute customAttribute in customAttributes)
                    {
                        // An include mask holding all bits of filterFor adds the value at once and
                        // stops the loop; for example Include = GB with filterFor = GB adds it.
                        if (customAttribute.IncludeFilterCodeEnum != CountryCodeEnum.None
                       && (customAttribute.IncludeFilterCodeEnum
                            & filterFor) == filterFor)
                        {
                            resultList.Add(e);
                            exclude = false;
                            break;
                        }
                        else if (customAttribute.ExcludeFilterCodeEnum != CountryCodeEnum.None)
                        {
                            exclude = true;
                            // For example Exclude = FR with filterFor = GB leaves exclude true and
                            // the loop goes on, while filterFor = FR sets it back to false and
                            // ends the loop. An include mask that misses filterFor, with no
                            // exclude mask, leaves exclude false, so the value is dropped.
                            if ((customAttribute.ExcludeFilterCodeEnum
                                    & filterFor) == filterFor)
                            {
                                exclude = false;
                                break;
                            }
                        }
                    }
                    // A true exclude here means some exclude mask left filterFor out and none seen
                    // before the loop ended named it, so the value is kept.
                    if (exclude)
                    {
                        resultList.Add(e);
                    }
                }
            }
            return resultList.ToArray();
        }


    }
}
