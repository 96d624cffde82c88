/*
 * Copies values in both directions between fixed-width record fields (XRecordString, XRecordInt,
 * XRecordDouble and the date, time and bool types) and entity attributes, and renders fields as
 * fixed-width text. A subclass implements Load, MapDoc and the GetString methods. Inside MapDoc it
 * calls the DDX overloads with a direction flag, usually mapper.IsReading: true copies the field
 * into the attribute, false copies the attribute into the field. The AsString and *AsString
 * helpers pad or cut each value to an exact width. The last group of helpers handles tyres,
 * condition remarks, years, valuation guide codes and mutation codes on the mapper's shared Repair
 * entity, where complex mutations fill the slots MutationCode, MutationCode1 and MutationCode2 in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// All the aliasing properties below read and write the single m_RecPos object. Assigning a new
    /// XRecordString through any of them replaces it for every alias and for RecPos at once.
    /// </summary>
    internal abstract class XRecordBase
    {
        /// <summary>
        /// Implementations receive the mapper whose IsReading flag, Repair entity and lookup
        /// helpers the protected methods of this class take as arguments.
        /// </summary>
        public abstract void MapDoc(XRecordMapper Mapper);

        public abstract String GetStringFromData();

        public abstract List<String> GetListStringFromData();

        /// <summary>
        /// Takes the raw record text. Splitting it into the typed fields is left to each subclass.
        /// </summary>
        public abstract void Load(String xRecDataString);

        /// <summary>
        /// Created up front so that RecPos and the aliases can be read before Load has assigned
        /// anything.
        /// </summary>
        protected XRecordString m_RecPos = new XRecordString();

        // The position field (m_RecPos) under the other names the record classes give it
        protected XRecordString SequenceNumber { get { return m_RecPos; } set { m_RecPos = value; } }
        /// <summary>
        /// Like SequenceNumber, each of these has no storage of its own. Setting m_VIN, for
        /// example, also changes what RecPos returns.
        /// </summary>
        protected XRecordString XRecordLineNo { get { return m_RecPos; } set { m_RecPos = value; } }
        protected XRecordString m_RecCode { get { return m_RecPos; } set { m_RecPos = value; } }
        protected XRecordString m_Length { get { return m_RecPos; } set { m_RecPos = value; } }
        protected XRecordString m_VIN { get { return m_RecPos; } set { m_RecPos = value; } }
        protected XRecordString m_Gate { get { return m_RecPos; } set { m_RecPos = value; } }
        protected XRecordString _sType { get { return m_RecPos; } set { m_RecPos = value; } }

        /// <summary>
        /// Ready-made values for the decimals argument of the double formatting helpers below.
        /// </summary>
        protected const int OneDecimalPlace = 1;
        protected const int TwoDecimalPlaces = 2;

        /// <summary>
        /// Get/Set RecPos 
        /// </summary>
        public String RecPos
        {
            // The getter reads Value from the shared position object. The setter changes Value on
            // that same object instead of replacing it, so every alias sees the change.
            get { return m_RecPos.Value; }
            set { m_RecPos.Value = value; }
        }

        /// <summary>
        /// Reading: a blank field sets the attribute to null; otherwise the field text is copied.
        /// Writing: a null attribute or a null value leaves the field as it was. The attribute
        /// value is turned into text with ToString.
        /// </summary>
        protected void DDX(XRecordString inString, EntityAttribute aAttribute, bool readXRecords)
        {
            try
            {
                if (readXRecords)
                {
                    if (!inString.IsBlank)
                    {
                        aAttribute.Value = inString.Value;
                    }
                    else
                        aAttribute.Value = null;
                }
                else
                {
                    if (aAttribute != null && aAttribute.Value != null)
                    {
                        inString.Value = aAttribute.Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as XRecordMapperException. The message names the
                // attribute and the direction, and the original exception is kept as the inner
                // exception.
                throw new XRecordMapperException("DDX attribute " + aAttribute.Name + " " + (readXRecords ? "(Reading)" : "Writing"), ex);
            }
        }

        #region DDX Methods

        /// <summary>
        /// Writing unboxes attribute.Value as int, so the attribute must hold a boxed int; a value
        /// of any other type makes the cast throw. A null value leaves the field unchanged, and a
        /// blank field read in stores null.
        /// </summary>
        protected void DDX(XRecordInt inInt, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inInt.IsBlank)
                    aAttribute.Value = inInt.Value;
                else
                    aAttribute.Value = null;
            }
            else
            {
                if (aAttribute.Value != null)
                    inInt.Value = (int)aAttribute.Value;
            }
        }
        /// <summary>
        /// This plain-int form has no blank handling. Reading always stores the int. Writing
        /// requires the attribute to hold a boxed int, because it is unboxed without a null check.
        /// </summary>
        protected void DDX(ref int inInt, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                aAttribute.Value = inInt;
            }
            else
            {
                inInt = (int)aAttribute.Value;
            }
        }
        /// <summary>
        /// Same contract as the ref int form: reading always stores the bool, and writing unboxes
        /// attribute.Value as bool with no null check.
        /// </summary>
        protected void DDX(ref bool inBool, EntityAttribute attribute, bool readXRecords)
        {
            if (readXRecords)
                attribute.Value = inBool;
            else
                inBool = (bool)attribute.Value;
        }
        /// <summary>
        /// Reading checks the attribute's declared type. A Currency attribute receives new
        /// Currency(value); any other attribute receives the plain double. Writing accepts either a
        /// Currency value or a boxed double.
        /// </summary>
        protected void DDX(XRecordDouble inDouble, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inDouble.IsBlank)
                {
                    if (aAttribute.AttributeType == typeof(Currency))
                        aAttribute.Value = new Currency(inDouble.Value);
                    else
                        aAttribute.Value = inDouble.Value;
                }
                else
                    aAttribute.Value = null;
            }
            else
            {
                if (aAttribute != null && aAttribute.Value != null)
                {
                    // A Currency value is assigned to the double field through Currency's own
                    // conversion. Any other value must be a boxed double for the unboxing cast to
                    // succeed.
                    if (aAttribute.Value is Currency)
                        inDouble.Value = (Currency)aAttribute.Value;
                    else
                        inDouble.Value = (double)aAttribute.Value;
                }
            }
        }
        /// <summary>
        /// Same pattern as the int form: blank reads store null, and null attributes leave the
        /// field alone on writing. A value being written must be a boxed DateTime.
        /// </summary>
        protected void DDX(XRecordDate inDate, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inDate.IsBlank)
                {
                    aAttribute.Value = inDate.Value;
                }
                else
                    aAttribute.Value = null;
            }
            else
            {
                if (aAttribute.Value != null)
                    inDate.Value = (DateTime)aAttribute.Value;
            }
        }
        /// <summary>
        /// Unlike the date form, a blank field on reading leaves the attribute's existing value in
        /// place instead of setting it to null.
        /// </summary>
        protected void DDX(XRecordDateTime inDateTime, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inDateTime.IsBlank)
                    aAttribute.Value = inDateTime.Value;
            }
            else
            {
                if (aAttribute.Value != null)
                    inDateTime.Value = (DateTime)aAttribute.Value;
            }
        }
        /// <summary>
        /// Follows the same rule as the DateTime form: a blank time on reading does not clear the
        /// attribute. On writing, the attribute must hold a DateTime.
        /// </summary>
        protected void DDX(XRecordTime inTime, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inTime.IsBlank)
                    aAttribute.Value = inTime.Value;
            }
            else
            {
                if (aAttribute.Value != null)
                    inTime.Value = (DateTime)aAttribute.Value;
            }
        }
        /// <summary>
        /// Copies the reference as it is in both directions. A null attribute value is written back
        /// as a null string.
        /// </summary>
        protected void DDX(ref String inString, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
                aAttribute.Value = inString;
            else
                inString = (String)aAttribute.Value;
        }
        /// <summary>
        /// Reading wraps the value in Currency when the attribute's declared type is Currency.
        /// Writing unboxes as double, so the attribute must hold a boxed double, not a Currency.
        /// </summary>
        protected void DDX(ref Double inDouble, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (aAttribute.AttributeType == typeof(Currency))
                    aAttribute.Value = new Currency(inDouble);
                else
                    aAttribute.Value = inDouble;
            }
            else
                inDouble = (double)aAttribute.Value;
        }
        /// <summary>
        /// Turns a raw flag character into a bool. "Y" or "T" in either case gives true; any other
        /// text, including an empty string, gives false. data must not be null because ToUpper is
        /// called on it.
        /// </summary>
        protected void DDX(XRecordBool xrbool, String data)
        {
            if (data.ToUpper() == "Y" || data.ToUpper() == "T")
                xrbool.Value = true;
            else
                xrbool.Value = false;
        }
        /// <summary>
        /// The translation itself happens in LookupMapWS.PerformLookup, which gets the mapper and
        /// so knows the direction. This method only decides whether to call it: on reading, only
        /// for non-blank, non-empty text; on writing, only when the attribute holds a value.
        /// </summary>
        protected void DDX_Enum(XRecordMapper mapper, XRecordString wsEnum, EntityAttribute eeEnum, Type aeEnumType)
        {
            if (mapper.IsReading)
            {
                if (!wsEnum.IsBlank && wsEnum.Value.Length > 0)
                {
                    LookupMapWS.PerformLookup(mapper, wsEnum, eeEnum, aeEnumType);
                }
            }
            else
            {
                if (eeEnum.Value != null)
                {
                    LookupMapWS.PerformLookup(mapper, wsEnum, eeEnum, aeEnumType);
                }
            }
        }
        /// <summary>
        /// Integer form of the enum mapping. Reading calls the lookup only for a non-blank field.
        /// Writing calls it only for a non-null attribute, and then stores the looked-up number
        /// back into the field through the plain int setter.
        /// </summary>
        protected void DDX_Enum(XRecordMapper mapper, XRecordInt wsEnum, EntityAttribute eeEnum, Type aeEnumType)
        {
            if (mapper.IsReading)
            {
                if (!wsEnum.IsBlank)
                {
                    int enumValue = wsEnum.Value;
                    LookupMapWS.PerformLookup(mapper, wsEnum, eeEnum, aeEnumType);
                }
            }
            else
            {
                if (eeEnum.Value != null)
                {
                    LookupMapWS.PerformLookup(mapper, wsEnum, eeEnum, aeEnumType);
                    int tmpValue = wsEnum.Value;
                    DDX(wsEnum, tmpValue);
                }
            }
        }
        /// <summary>
        /// Reading: a blank field sets the attribute to null. Writing: a null attribute stores
        /// true, so a missing attribute is rendered in its true form instead of as blank.
        /// </summary>
        protected void DDX(XRecordBool inBool, EntityAttribute aAttribute, bool readXRecords)
        {
            if (readXRecords)
            {
                if (!inBool.IsBlank)
                    aAttribute.Value = inBool.Value;
                else
                    aAttribute.Value = null;
            }
            else
            {
                if (aAttribute.Value != null)
                    inBool.Value = (bool)aAttribute.Value;
                else
                    inBool.Value = true; // Forced to not be blank
            }
        }
        /// <summary>
        /// Converts between a two-digit year in the record and a four-digit year in the attribute.
        /// Reading changes the field itself before copying it, so after reading the field holds the
        /// four-digit year.
        /// </summary>
        protected void DDX_2DigitXRec4DigitDBYear(XRecordMapper mapper, XRecordInt xrecField, EntityAttribute attribute)
        {
            if (mapper.IsReading)
            {
                if (!xrecField.IsBlank)
                {
                    // 87 becomes 1987, and 50 or below becomes 20xx (12 becomes 2012). The result
                    // is then passed through XRecordDateTimeType.SetYearNotLaterThanCurrent before
                    // it is stored.
                    if (xrecField.Value > 50)//Value is taken to be forties, fifties, ...,2000, only 4 digit years allowed.
                        xrecField.Value += 1900;
                    else
                        xrecField.Value += 2000;

                    xrecField.Value = XRecordDateTimeType.SetYearNotLaterThanCurrent(xrecField.Value);

                    DDX(xrecField, attribute, mapper.IsReading);
                }
            }
            else
            {
                if (attribute.Value != null)
                {
                    // Writing subtracts the century: 1987 gives 87 and 2012 gives 12. A null
                    // attribute leaves the field untouched.
                    if ((int)attribute.Value < 2000)//If DB year does not start with 20 subtract 1900
                        DDX(xrecField, (int)attribute.Value - 1900);
                    else
                        DDX(xrecField, (int)attribute.Value - 2000);
                }
            }
        }
        /// <summary>
        /// Only codes 1 to 4 are translated, in either direction; other values leave the target as
        /// it was. The numeric-to-enum mapping is done by LookupMapWS.ValuationGuide through its
        /// ref arguments, and the direction flag tells it which argument to fill.
        /// </summary>
        protected void DDX_ValuationGuide(XRecordMapper mapper, XRecordInt xrecField, EntityAttribute attribute)
        {
            int mapValue = 0;
            if (mapper.IsReading)
            {
                if (!xrecField.IsBlank)
                {
                    if (xrecField.Value > 0 && xrecField.Value < 5)//If value is between 1 and 4 then try to map it to an enum (if unknown then map it as blank)
                    {
                        mapValue = xrecField.Value;
                        // Starts at enum value 0. Whatever ValuationGuide leaves in this variable
                        // is stored, even if the lookup does not change it.
                        ValuationGuideEnum enumValue = (ValuationGuideEnum)0;

                        LookupMapWS.ValuationGuide(ref enumValue, ref mapValue, mapper.IsReading);
                        attribute.Value = enumValue;
                    }
                }
            }
            else
            {
                if (attribute != null && attribute.Value != null)
                {
                    // Convert.ToInt32 reads the enum's number so that the 1 to 4 range can be
                    // checked before the value is cast back to ValuationGuideEnum.
                    int drawValue = Convert.ToInt32(attribute.Value);
                    if (drawValue >= 1 && drawValue <= 4)//If value is between 1 and 4 then try to map it to an enum (if unknown then map it as blank)
                    {
                        ValuationGuideEnum valEnum = (ValuationGuideEnum)attribute.Value;
                        LookupMapWS.ValuationGuide(ref valEnum, ref mapValue, mapper.IsReading);
                        DDX(xrecField, mapValue);
                    }
                }
            }
        }
        /// <summary>
        /// Maps one tread depth for a given axle and position. The mapper supplies the tyre entity:
        /// it creates the tyre when reading and may return null when writing. The value 99.9 stands
        /// for no tyre in both directions: it is skipped on reading and written when no tyre
        /// exists.
        /// </summary>
        protected void DDX_Tyre(TyrePositionEnum tyreIndex, int axle, XRecordDouble tyreField, XRecordMapper mapper)
        {
            VC_Tyre tmpTyre = mapper.GetOrCreateTyre(tyreIndex, axle, mapper.IsReading);

            if (mapper.IsReading)
            {
                if (tyreField.Value != 99.9)
                {//DDX_Tyre
                    // The depth goes through a local because the ref overload needs a variable.
                    // Position text comes from LookupTyrePosition and is stored with the depth.
                    double tmpDouble = tyreField.Value;
                    DDX(ref tmpDouble, tmpTyre.Attributes["TreadDepth"], mapper.IsReading);

                    String position = LookupMapWS.LookupTyrePosition(tyreIndex);
                    DDX(ref position, tmpTyre.Attributes["Position"], mapper.IsReading);
                }
            }
            else
            {
                if (tmpTyre != null)
                    DDX(tyreField, tmpTyre.Attributes["TreadDepth"], mapper.IsReading);
                else
                    DDX(tyreField, 99.9);
            }
        }
        protected void DDX_ConditionRemarks(XRecordMapper mapper, XRecordString conditionRemark, int partNumber)
        {
            // The mapper keeps one shared StdConditionRemarks description, built up across six
            // 20-character record parts.
            VC_StringDesc conditionRemarks = (VC_StringDesc)mapper.GetOrCreateVehicleType(VehicleCheckEnum.StdConditionRemarks, mapper.IsReading);

            if (mapper.IsReading)
            {
                // Reading appends each part, so parts must be mapped in order 1 to 6. Only after
                // part 6 are the collected 120 characters trimmed, which removes trailing padding.
                conditionRemarks.Description = conditionRemarks.Description + conditionRemark.Value;
                if (partNumber == 6)
                    conditionRemarks.Description = conditionRemarks.Description.Trim();
            }
            else
            {
                if (conditionRemarks != null && conditionRemarks.Description != null)
                {
                    // Part n covers characters (n-1)*20 up to 20 more. For a 45-character
                    // description, part 3 starts at 40 and takes 5 characters. Part 4 would start
                    // at 60, past the end, so its field is left unchanged.
                    if (conditionRemarks.Description.Length > ((partNumber - 1) * 20))
                    {
                        int length = conditionRemarks.Description.Length - ((partNumber - 1) * 20);
                        if (length > 20)
                            length = 20;

                        conditionRemark.Value = conditionRemarks.Description.Substring((partNumber - 1) * 20, length);

                        // Remove control characters
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < conditionRemark.Value.Length; i++)
                        {
                            char c = conditionRemark.Value[i];
                            // Characters below 0x20, such as tab or newline, are replaced by a
                            // space so the text stays on one fixed-width line.
                            if (c < 0x20)
                                c = ' ';
                            sb.Append(c);
                        }
                        conditionRemark.Value = sb.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Both branches assign the given text. A null argument goes into the first branch, because
        /// null is not equal to "".
        /// </summary>
        protected void DDX(XRecordString inString, String aString)
        {
            if (aString != "")
            {
                inString.Value = aString;
            }
            else
            {
                inString.Value = "";
            }
        }
        /// <summary>
        /// Direct setter used by the write paths that have already computed the value to store.
        /// </summary>
        protected void DDX(XRecordDouble inDouble, Double aDouble)
        {
            inDouble.Value = aDouble;
        }
        /// <summary>
        /// Direct setter that write paths use to store an already-converted number, such as a
        /// looked-up enum code or a two-digit year.
        /// </summary>
        protected void DDX(XRecordInt inInteger, int aInteger)
        {
            inInteger.Value = aInteger;
        }
        #endregion

        #region As String Methods
        /// <summary>
        /// Picks the rendering of the flag: 1/0, T/F or Y/N, padded with spaces. A BoolType outside
        /// the three cases returns an empty string.
        /// </summary>
        protected String AsString(XRecordBool inValue, int inWidth, BoolType btype)
        {
            String TempsString = "";

            switch (btype)
            {
                case BoolType.bt10:
                    TempsString = Bool10AsString(inValue, inWidth, ' ');
                    break;
                case BoolType.btTrueFalse:
                    TempsString = BoolTFAsString(inValue, inWidth, ' ');
                    break;
                case BoolType.btYesNo:
                    TempsString = BoolYNAsString(inValue, inWidth, ' ');
                    break;
            }
            return TempsString;
        }

        /// <summary>
        /// String fields are left-justified and cut on the right by StringAsString.
        /// </summary>
        protected String AsString(XRecordString inString, int aWidth, char aFiller)
        {
            return StringAsString(inString, aWidth, aFiller);
        }
        protected String AsString(XRecordString inString, int aWidth)
        {
            return AsString(inString, aWidth, ' ');
        }
        protected String AsString(XRecordInt inValue, int aWidth, char aFiller)
        {
            return IntegerAsString(inValue, aWidth, aFiller);
        }
        protected String AsString(XRecordInt inValue, int aWidth)
        {
            return AsString(inValue, aWidth, ' ');
        }
        protected String AsString(XRecordDouble inValue, int aWidth, int aDecimals, char aFiller)
        {
            return DoubleAsString(inValue, aWidth, aDecimals, aFiller);
        }
        /// <summary>
        /// Doubles default to '0' padding, unlike the other types. For example, 3.5 at width 6 with
        /// 2 decimals becomes "003.50".
        /// </summary>
        protected String AsString(XRecordDouble inValue, int aWidth, int aDecimals)
        {
            return AsString(inValue, aWidth, aDecimals, '0');
        }
        protected String AsString(XRecordDate inValue, int aWidth, char aFiller)
        {
            // Date and time fields render themselves. These overloads only supply the space filler
            // when none is given.
            return inValue.AsString(aWidth, aFiller);
        }
        protected String AsString(XRecordDate inValue, int aWidth)
        {
            return AsString(inValue, aWidth, ' ');
        }
        protected String AsString(XRecordTime inValue, int aWidth, char aFiller)
        {
            return inValue.AsString(aWidth, aFiller);
        }
        protected String AsString(XRecordTime inValue, int aWidth)
        {
            return AsString(inValue, aWidth, ' ');
        }

        /// <summary>
        /// A null or blank field becomes spaces whatever the filler. Otherwise the text is
        /// left-justified: "ABC" at width 5 with '*' gives "ABC**", and "ABCDEFG" at width 5 gives
        /// "ABCDE".
        /// </summary>
        protected String StringAsString(XRecordString inString, int aWidth, char aFiller)
        {
            String TempsString = "";

            if (inString.Value != null)
            {
                if (inString.IsBlank)
                    TempsString = TempsString.PadRight(aWidth, ' ');
                else
                    TempsString = PadTrimRight(inString.Value, aWidth, aFiller);
            }
            else
                TempsString = TempsString.PadRight(aWidth, ' ');

            return TempsString;
        }

        /// <summary>
        /// Right-justified form: PadTrimLeft keeps the rightmost characters, so "ABCDEFG" at width
        /// 5 gives "CDEFG".
        /// </summary>
        protected String StringAsStringRightJS(XRecordString inString, int aWidth, char aFiller)
        {
            String TempsString = "";

            if (inString.Value != null)
            {
                if (inString.IsBlank)
                    TempsString = TempsString.PadRight(aWidth, ' ');
                else
                    TempsString = PadTrimLeft(inString.Value, aWidth, aFiller);
            }
            else
                TempsString = TempsString.PadRight(aWidth, ' ');

            return TempsString;
        }
        /// <summary>
        /// Renders a signed number with an implied decimal point. A blank value gives aWidth
        /// spaces. 12.5 at width 6 with 2 decimals and filler '0' goes "12.50" → "012.50" →
        /// "+012.50" → "+01250". The result is aWidth characters because the sign adds one and
        /// removing the separator takes one away.
        /// </summary>
        protected String SignDoubleNDAsString(XRecordDouble inValue, int aWidth, int aDecimals, char aFiller)
        {
            String TempsString;
            if (inValue.IsBlank)
                TempsString = new string(' ', aWidth); // error exit
            else
            {
                if (inValue.Value < 0)
                {
                    double tmpDoubleValue = inValue.Value * -1;
                    string formatString = "F" + aDecimals.ToString();
                    TempsString = "-" + PadTrimLeft(tmpDoubleValue.ToString(formatString), aWidth, aFiller);
                }
                else
                {
                    string formatString = "F" + aDecimals.ToString();
                    TempsString = "+" + PadTrimLeft(inValue.Value.ToString(formatString), aWidth, aFiller);
                }
            }

            //Remove the decimal separator
            int splitPoint = TempsString.IndexOf(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            // With 0 decimals there is no separator to remove, so the first digit after the sign
            // is dropped to keep the width. 12 at width 6 goes "+000012" → "+00012". The separator
            // comes from the current culture because ToString("F") uses it too.
            if (splitPoint > 0)
                TempsString = TempsString.Remove(splitPoint, 1);
            else if (!inValue.IsBlank)
                TempsString = TempsString.Remove(1, 1);

            return TempsString;
        }
        /// <summary>
        /// Truncates to the given decimals and writes the truncated value back into inDouble. It
        /// then formats at aWidth+1 and removes the separator. 3.14159 at width 5 with 2 decimals
        /// and '0' goes 314.159 → 314 → 3.14 → "003.14" → "00314".
        /// </summary>
        protected String DoubleNDAsString(XRecordDouble inDouble, int aWidth, int decimals, char aFiller)
        {
            decimal converted = Convert.ToDecimal(inDouble.Value * Math.Pow(10, decimals));
            converted = decimal.Truncate(converted);
            converted /= Convert.ToDecimal(Math.Pow(10, decimals));

            inDouble.Value = Convert.ToDouble(converted);

            String TempdString = DoubleAsString(inDouble, aWidth + 1, decimals, aFiller);
            string separator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int splitPoint = TempdString.IndexOf(separator, 0, TempdString.Length);

            // When there is no separator, one character is removed so the result is still aWidth
            // long. For a negative value the removed character is the one after the '-', so the
            // sign is kept.
            if (splitPoint > 0)
                TempdString = TempdString.Remove(splitPoint, 1);
            else
            {
                if (inDouble.Value < 0)
                    TempdString = TempdString.Remove(1, 1);
                else
                {
                    TempdString = TempdString.Remove(0, 1);
                }
            }
            return TempdString;
        }
        /// <summary>
        /// Same truncation and side effect as DoubleNDAsString, but formatted at aWidth itself.
        /// When a separator is removed the result is one shorter: 3.14159 at width 6 with 2
        /// decimals gives "003.14" then "00314".
        /// </summary>
        protected String DoubleNDAsStringX5(XRecordDouble inDouble, int aWidth, int decimals, char aFiller)
        {
            decimal converted = Convert.ToDecimal(inDouble.Value * Math.Pow(10, decimals));
            converted = decimal.Truncate(converted);
            converted /= Convert.ToDecimal(Math.Pow(10, decimals));

            inDouble.Value = Convert.ToDouble(converted);

            String TempdString = DoubleAsString(inDouble, aWidth, decimals, aFiller);
            string separator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            int splitPoint = TempdString.IndexOf(separator, 0, TempdString.Length);

            if (splitPoint > 0)
                TempdString = TempdString.Remove(splitPoint, 1);
            return TempdString;
        }
        /// <summary>
        /// A blank value gives spaces. Otherwise the value is formatted with the requested
        /// decimals; if longer than aWidth, only the first aWidth characters are kept. The result
        /// is then right-justified with the filler. A negative value keeps its '-' in front of the
        /// padding: -3.5 at width 6 with 1 decimal and '0' gives "-003.5".
        /// </summary>
        protected String DoubleAsString(XRecordDouble inDouble, int aWidth, int decimals, char aFiller)
        {
            String TempdString = "";
            String value = string.Empty;

            if (inDouble.IsBlank)
                TempdString = TempdString.PadRight(aWidth, ' ');
            else
            {
                value = inDouble.Value.ToString("F" + decimals.ToString());
                if (value.Length > aWidth)
                    value = value.Remove(aWidth);

                if (inDouble.Value < 0)
                {
                    if (decimals > 0)
                        TempdString = "-" + PadTrimLeft(value.TrimStart('-'), aWidth - 1, aFiller);
                    else
                        TempdString = "-" + PadTrimLeft(value.TrimStart('-'), aWidth - 1, aFiller);
                }
                else
                {
                    if (decimals > 0)
                        TempdString = PadTrimLeft(value, aWidth, aFiller);
                    else
                        TempdString = PadTrimLeft(value, aWidth, aFiller);
                }
            }
            return TempdString;
        }
        /// <summary>
        /// A blank value gives spaces. Otherwise the digits are right-justified; if too long,
        /// leading digits are dropped, so 12345 at width 3 gives "345".
        /// </summary>
        protected String IntegerAsString(XRecordInt inInteger, int aWidth, char aFiller)
        {
            String TempString = "";
            if (inInteger.IsBlank)
                TempString = TempString.PadRight(aWidth, ' ');
            else
            {
                TempString = PadTrimLeft(Convert.ToString(inInteger.Value), aWidth, aFiller);
            }
            return TempString;
        }
        /// <summary>
        /// The sign always comes first, then filler, then digits, for exactly aWidth characters:
        /// -42 at width 5 with '0' gives "-0042". The digits must fit in aWidth-1 characters, or
        /// the negative count passed to new string throws. A blank value gives aWidth filler
        /// characters and no sign.
        /// </summary>
        protected String SignIntegerAsString(XRecordInt inValue, int aWidth, char aFiller)
        {
            String TempString;
            if (inValue.IsBlank)
                TempString = new string(aFiller, aWidth); // error exit
            else
            {
                String tempIntValue = inValue.Value.ToString().TrimStart('-');
                TempString = (inValue.Value >= 0 ? "+" : "-") + new string(aFiller, aWidth - 1 - tempIntValue.Length) + tempIntValue;
            }
            return TempString;
        }
        /// <summary>
        /// The separator is removed before padding, so the digits fill aWidth: 12.5 at width 6 with
        /// 2 decimals and '0' gives "001250". A negative value gets '-' added in front, making
        /// aWidth+1 characters. A blank value gives filler characters, not spaces.
        /// </summary>
        protected String DoubleNDAsString_BlankUsesFillerChar(XRecordDouble inDouble, int aWidth, int decimals, char aFiller)
        {
            String TempdString = "";
            String value = string.Empty;

            if (inDouble.IsBlank)
                TempdString = TempdString.PadRight(aWidth, aFiller);
            else
            {
                String Separator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                if (inDouble.Value < 0)
                {
                    value = (inDouble.Value * -1).ToString("F" + decimals.ToString());
                    int splitPoint = value.IndexOf(Separator, 0, value.Length);
                    if (splitPoint >= 0)
                        value = value.Remove(splitPoint, 1);

                    if (decimals > 0)
                        TempdString = "-" + PadTrimLeft(value, aWidth, aFiller);
                    else
                        TempdString = "-" + PadTrimLeft(value, aWidth, aFiller);
                }
                else
                {
                    value = inDouble.Value.ToString("F" + decimals.ToString());
                    int splitPoint = value.IndexOf(Separator, 0, value.Length);
                    if (splitPoint >= 0)
                        value = value.Remove(splitPoint, 1);

                    if (decimals > 0)
                        TempdString = PadTrimLeft(value, aWidth, aFiller);
                    else
                        TempdString = PadTrimLeft(value, aWidth, aFiller);
                }
            }
            return TempdString;
        }
        protected String IntegerAsString_BlankUsesFillerChar(XRecordInt inInteger, int aWidth, char aFiller)
        {
            String TempString = "";
            // Zero is treated like blank: 0 at width 4 with '0' gives "0000", and with ' ' gives
            // four spaces.
            if (inInteger.IsBlank || inInteger.Value == 0)
                TempString = TempString.PadRight(aWidth, aFiller);
            else
                TempString = PadTrimLeft(Convert.ToString(inInteger.Value), aWidth, aFiller);

            return TempString;
        }
        /// <summary>
        /// A blank value gives aWidth filler characters. Otherwise "Y" or "N" is left-justified and
        /// padded with the filler.
        /// </summary>
        protected String BoolYNAsString(XRecordBool inValue, int aWidth, char aFiller)
        {
            String TempString;
            if (inValue.IsBlank)
                TempString = new string(aFiller, aWidth); // error exit
            else if (inValue.Value)
                TempString = PadTrimRight("Y", aWidth, aFiller);
            else
                TempString = PadTrimRight("N", aWidth, aFiller);
            return TempString;
        }
        /// <summary>
        /// Same as the Y/N form but with "T" or "F".
        /// </summary>
        protected String BoolTFAsString(XRecordBool inValue, int aWidth, char aFiller)
        {
            String TempString;
            if (inValue.IsBlank)
                TempString = new string(aFiller, aWidth); // error exit
            else if (inValue.Value)
                TempString = PadTrimRight("T", aWidth, aFiller);
            else
                TempString = PadTrimRight("F", aWidth, aFiller);
            return TempString;
        }
        /// <summary>
        /// Same as the Y/N form but with "1" or "0".
        /// </summary>
        protected String Bool10AsString(XRecordBool inValue, int aWidth, char aFiller)
        {
            String TempString;
            if (inValue.IsBlank)
                TempString = new string(aFiller, aWidth); // error exit
            else if (inValue.Value)
                TempString = PadTrimRight("1", aWidth, aFiller);
            else
                TempString = PadTrimRight("0", aWidth, aFiller);
            return TempString;
        }
        /// <summary>
        /// A null value reads as 0. Any other value must be a boxed int for the unboxing cast.
        /// </summary>
        protected int GetAttributeInteger(EntityAttribute attribute)
        {
            if (attribute.Value == null)
                return 0;
            else
                return (int)attribute.Value;
        }
        /// <summary>
        /// A null value reads as 0. Any other value must be a boxed double; a Currency value would
        /// fail this cast.
        /// </summary>
        protected double GetAttributeDouble(EntityAttribute attribute)
        {
            if (attribute.Value == null)
                return 0;
            else
                return (double)attribute.Value;
        }

        /// <summary>
        /// Keeps the leftmost aWidth characters, or pads on the right: "ABCDEFG" at width 5 gives
        /// "ABCDE", and "AB" with '0' gives "AB000".
        /// </summary>
        protected String PadTrimRight(String inString, int aWidth, char aFiller)
        {
            String TempString = "";
            if (inString.Length > aWidth)
                TempString = inString.Substring(0, aWidth);
            else
                TempString = inString.PadRight(aWidth, aFiller);

            return TempString;
        }
        /// <summary>
        /// Keeps the rightmost aWidth characters, or pads on the left: "ABCDEFG" at width 5 gives
        /// "CDEFG", and "42" with '0' gives "00042".
        /// </summary>
        protected String PadTrimLeft(String inString, int aWidth, char aFiller)
        {
            String TempString = "";
            if (inString.Length > aWidth)
                TempString = inString.Substring(inString.Length - aWidth, aWidth);
            else
                TempString = inString.PadLeft(aWidth, aFiller);

            return TempString;
        }

        /// <summary>
        /// Rounds half up to a multiple of 10^range. RoundTo(1234, 2) computes floor(12.34+0.5)=12,
        /// giving 1200. A negative range rounds to decimals: RoundTo(3.14159, -2) gives 3.14, up to
        /// floating error. The quotient must fit in an int for Convert.ToInt32.
        /// </summary>
        protected double RoundTo(double inDouble, int range)
        {
            double rRange = Math.Pow(10, range);
            return (Convert.ToInt32(Math.Floor(inDouble / rRange + 0.5))) * rRange;
        }

        #endregion

        #region Extra Code for this class
        /// <summary>
        /// Only entries 1 to 10 are read, because both conversion loops stop when the index reaches
        /// 0.
        /// </summary>
        private int[] wuConvTable = new int[] { 0, 1, 2, 4, 5, 6, 7, 8, 10, 11, 12 }; // 11 elements state = size
        /// <summary>
        /// Starts at 2. GetSupportedAvailableMutations replaces it with the configured value each
        /// time it runs.
        /// </summary>
        int m_NumberOfRateDecimalPlaces = 2;

        public string[] specMutations = new string[] { "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9", "NC", "FO", "ES" };

        /// <summary>
        /// Greedy conversion from index 10 down: subtract table entries and add up their indices.
        /// For 13, entry 10 (12) gives 10 and leaves 1, then entry 1 (1) gives 11. Zero or a
        /// negative input returns 0.
        /// </summary>
        protected int convertFrom12WU(int wuToConv)
        {
            int wu = 0;
            int base12 = 10;

            while (wuToConv > 0 && base12 > 0)
            {
                while (wuToConv >= wuConvTable[base12])
                {
                    wu += (int)base12;
                    wuToConv -= wuConvTable[base12];
                }
                base12--;
            }
            return wu;
        }

        /// <summary>
        /// Inverse of convertFrom12WU: subtract indices and add up table entries. For 11, index 10
        /// adds 12 and leaves 1, then index 1 adds 1, giving 13, so 13 and 11 convert into each
        /// other.
        /// </summary>
        protected int convertTo12WU(int wuToConv)
        {
            int wu = 0;
            int base12 = 10;

            while (wuToConv > 0 && base12 > 0)
            {
                while (wuToConv >= base12)
                {
                    wu += wuConvTable[base12];
                    wuToConv -= (int)base12;
                }
                base12--;
            }
            return wu;
        }
        /// <summary>
        /// Maps a repair mutation code and its data from an X4 section onto Mapper.Repair. It
        /// returns true when the code was recognised. In config mode the mapper's configured table
        /// classifies the code; otherwise a fixed rule on the code text decides.
        /// </summary>
        internal bool MapMutations(bool useConfigMutations, XRecordX4Section section, XRecordMapper Mapper, string sRepairType)
        {
            bool bMutationMapped = false;

            if (useConfigMutations)
            {
                // The config file is loaded before every classification. The sRepairType argument
                // is ignored here and replaced by the section's trimmed code.
                Mapper.LoadMutationsFromConfigFile();
                sRepairType = section.repairType.Value.Trim(); //Added in to reduce the amount of type due to all the function calls that use RepairType
                
                MutationTypeEnum mutationType = Mapper.MutationType(sRepairType);
                if (mutationType != MutationTypeEnum.Unsupported)
                {
                    try
                    {
                        // The flag is set before the mapping steps. If one of them throws, the
                        // empty catch below discards the exception and the method still returns
                        // true.
                        bMutationMapped = true;
                        DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                        if (mutationType == MutationTypeEnum.String ||
                            mutationType == MutationTypeEnum.Date)
                        {
                            // String and Date types keep the raw text in ADBReference. This
                            // assignment runs the same way whether the mapper is reading or
                            // writing.
                            Mapper.Repair.ADBReference = section.repairData.Value;
                        }
                        else
                        {
                            double rates = 0;
                            // The data is read as a number scaled by 100: "1250" becomes 12.5.
                            // Text that does not parse leaves rates at 0. That 0 is still written
                            // to the percentage or amount attribute.
                            if (double.TryParse(section.repairData.Value, out rates))
                            {
                                if (rates != (double)0)
                                    rates = rates / (double)100;
                            }

                            //divide by 100 
                            if (mutationType == MutationTypeEnum.Percentage)
                            {
                                DDX(ref rates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                            }
                            else if (mutationType == MutationTypeEnum.Amount)
                            {
                                DDX(ref rates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                            }
                        }
                    }
                    catch { }
                }
            }
            else
            {

            //4M; MM; EM; SM; PM; CM;CM 

                if (sRepairType.Length >= 2 && sRepairType[1] == 'M' || sRepairType.Trim() == "TI")
                {
                    // Entered for any code whose second character is 'M', or that trims to "TI",
                    // because && binds tighter than ||. There is no try block in this branch, so
                    // exceptions reach the caller.
                    bMutationMapped = true;
                    DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                    if (sRepairType.Trim() != "HM" && sRepairType.Trim() != "TI")
                    {
                        double rates = Convert.ToDouble(section.repairData.Value)/100;
                        if (sRepairType.Trim() == "EM")
                            DDX(ref rates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                        else
                            DDX(ref rates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                    }
                    else
                        Mapper.Repair.ADBReference = section.repairData.Value;
                }
            }
            return bMutationMapped;
        }

        /// <summary>
        /// Same as the overload above, except that a configured NumberOfRateDecimalPlaces of 0
        /// skips the division by 100. With 0 places, "1250" stays 1250. The non-config branch still
        /// always divides.
        /// </summary>
        internal bool MapMutations(bool useConfigMutations, XRecordX4Section section, XRecordMapper Mapper, string sRepairType, int NumberOfRateDecimalPlaces)
        {
            bool bMutationMapped = false;

            if (useConfigMutations)
            {
                Mapper.LoadMutationsFromConfigFile();
                sRepairType = section.repairType.Value.Trim(); //Added in to reduce the amount of type due to all the function calls that use RepairType
                MutationTypeEnum mutationType = Mapper.MutationType(sRepairType);

                if (mutationType != MutationTypeEnum.Unsupported)
                {
                    try
                    {
                        bMutationMapped = true;
                        DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                        if (mutationType == MutationTypeEnum.String ||
                            mutationType == MutationTypeEnum.Date)
                        {
                            Mapper.Repair.ADBReference = section.repairData.Value;
                        }
                        else
                        {
                            double rates = 0;
                            if (double.TryParse(section.repairData.Value, out rates))
                            {
                                // The division happens only when the parsed rate is non-zero and
                                // decimal places are configured.
                                if (rates != (double)0)
                                    if (NumberOfRateDecimalPlaces != 0)
                                        rates = rates / (double)100;
                            }

                            //divide by 100 
                            if (mutationType == MutationTypeEnum.Percentage)
                            {
                                DDX(ref rates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                            }
                            else if (mutationType == MutationTypeEnum.Amount)
                            {
                                DDX(ref rates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                            }
                        }
                    }
                    catch { }
                }
            }
            else
            {

                //4M; MM; EM; SM; PM; CM;CM 

                if (sRepairType.Length >= 2 && sRepairType[1] == 'M' || sRepairType.Trim() == "TI")
                {
                    bMutationMapped = true;
                    DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                    if (sRepairType.Trim() != "HM" && sRepairType.Trim() != "TI")
                    {
                        double rates = Convert.ToDouble(section.repairData.Value) / 100;
                        if (sRepairType.Trim() == "EM")
                            DDX(ref rates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                        else
                            DDX(ref rates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                    }
                    else
                        Mapper.Repair.ADBReference = section.repairData.Value;
                }
            }
            return bMutationMapped;
        }

        /// <summary>
        /// Config mode writes the code into the next free mutation slot on Repair instead of always
        /// into MutationCode. A code already present in any slot is not mapped again, but the
        /// method still returns true. The non-config branch matches MapMutations.
        /// </summary>
        internal bool MapComplexMutations(bool useConfigMutations, XRecordX4Section section, XRecordMapper Mapper, string sRepairType, int NumberOfRateDecimalPlaces)
        {
            bool bMutationMapped = false;
            string strCurrentMutation = string.Empty;
            int iMutationMappingOrder = 0;

            if (useConfigMutations)
            {
                Mapper.LoadMutationsFromConfigFile();
                sRepairType = section.repairType.Value.Trim(); //Added in to reduce the amount of type due to all the function calls that use RepairType
                MutationTypeEnum mutationType = Mapper.MutationType(sRepairType);

                if (mutationType != MutationTypeEnum.Unsupported)
                {
                    try
                    {
                        bMutationMapped = true;

                        strCurrentMutation = sRepairType;
                        // The value is the index of the next free slot, or -1 when this code is
                        // already mapped.
                        iMutationMappingOrder = GetSupportedMutationMappingOrder(Mapper, strCurrentMutation);
                        //check to see if the mapping already exist in the vehicle. 
                        if (iMutationMappingOrder > -1) 
                        {
                            //map the mutations one by one depending on how many empty slots exist on the vehicle repair object.
                            MapSingleMutation(Mapper, section, mutationType, sRepairType, NumberOfRateDecimalPlaces, iMutationMappingOrder);
                        }
                    }
                    catch { }
                }
            }
            else
            {

                //4M; MM; EM; SM; PM; CM;CM 

                if (sRepairType.Length >= 2 && sRepairType[1] == 'M' || sRepairType.Trim() == "TI")
                {
                    bMutationMapped = true;
                    DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                    if (sRepairType.Trim() != "HM" && sRepairType.Trim() != "TI")
                    {
                        double rates = Convert.ToDouble(section.repairData.Value) / 100;
                        if (sRepairType.Trim() == "EM")
                            DDX(ref rates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                        else
                            DDX(ref rates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                    }
                    else
                        Mapper.Repair.ADBReference = section.repairData.Value;
                }
            }
            return bMutationMapped;
        }

        /// <summary>
        /// Counts the distinct non-null codes in the three slots, and that count is the index of
        /// the next free slot. With MutationCode "SM" and the others null, "EM" gives 1 and "SM"
        /// gives -1. With three distinct codes the result is 3, for which MapSingleMutation writes
        /// nothing.
        /// </summary>
        internal int GetSupportedMutationMappingOrder(XRecordMapper thisMapper, string currentMutation)
        {   //This method returns the next empty slot where the mutation can be mappea. 
            //->>despite the fact that there are 3 slots available for mapping,X4 can only deal with 2 complex mutations.
            //that means that the above method will return 0 or 1 or -1 if error.

            int iMapOrder = 0;
            List<string> allMutations = new List<string>(0);
            if (thisMapper.Repair != null)
            {

                // we need to take this mutation and map it accordingly
                //check to see if the mutation was supported (at least the value)
                //depending on the order it is can mean if its written to the Mutation[x-2] ... [x] or not and then o a value position
                //and based on the mutation number we "return an order number"

                Garvidor.Enterprise.Entities.Repair xRecordMapperRepair = thisMapper.Repair;

                if (xRecordMapperRepair != null)
                {
                    //check to see if there is no mutation of the current type already in the List
                    if (xRecordMapperRepair.Attributes["MutationCode"].Value != null)
                    {
                        if (!allMutations.Exists(p => p == xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Trim()))
                        {
                            allMutations.Add(xRecordMapperRepair.Attributes["MutationCode"].Value.ToString());
                        }
                    }
                    if (xRecordMapperRepair.Attributes["MutationCode1"].Value != null)
                    {
                        //check to see if there is no mutation of the current type already in the List
                        if (!allMutations.Exists(p => p == xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Trim()))
                        {
                            allMutations.Add(xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString());
                        }
                    }
                    if (xRecordMapperRepair.Attributes["MutationCode2"].Value != null)
                    {
                        //check to see if there is no mutation of the current type already in the List
                        if (!allMutations.Exists(p => p == xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Trim()))
                        {
                            allMutations.Add(xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString());
                        }
                    }

                    iMapOrder = allMutations.Count;

                    // The stored codes are trimmed before comparison, so "SM " already in a slot
                    // also blocks "SM".
                    if (allMutations.Exists(p => p.Trim() == currentMutation))
                    {
                        iMapOrder = -1;
                    }
                }
            }
            return iMapOrder;
        }
        /// <summary>
        /// Builds one ComplexMutation per filled slot, skipping codes "MI" and "MA". Each entry
        /// carries its code, its text value and, for EM, IM and LM codes, an integer price. The
        /// configured decimal places decide the price scaling and are stored in
        /// m_NumberOfRateDecimalPlaces.
        /// </summary>
        internal List<ComplexMutation> GetSupportedAvailableMutations(XRecordMapper thisMapper)
        {   //This method returns the AVAILABLE complex mutations (just from one ) that are supported.
            //->>despite the fact that there may be 3 slots available, X4 can only deal with 2 complex mutations.
            //An empty repair object can have 2 mutations, no more no less

            List<ComplexMutation> availableMutations = new List<ComplexMutation>(0);

            // The current field value, initially 2, is the default when the setting is absent.
            m_NumberOfRateDecimalPlaces = ConfigManager.Get<int>("NumberOfRateDecimalPlaces", m_NumberOfRateDecimalPlaces);

            bool MI_MutationCodeForCheck =false;
            bool SM_MutationCodeForCheck=false;
            bool EM_MutationCodeForCheck =false;
            bool IM_MutationCodeForCheck = false;
            bool LM_MutationCodeForCheck = false;
            bool WM_MutationCodeForCheck = false;

            if (thisMapper != null && thisMapper.Repair != null)
            {
                // we need to take this mutation and map it accordingly
                //check to see if the mutation was supported (at least the value)
                //depending on the order it is can mean if its written to the Mutation[x-2] ... [x] or not and then o a value position
                //and based on the mutation number we "return an order number"

                Garvidor.Enterprise.Entities.Repair xRecordMapperRepair = thisMapper.Repair;

                if (xRecordMapperRepair != null)
                {
                    //convert the mutation values if they are indeed numbers.
                    if (xRecordMapperRepair.Attributes["MutationCode"].Value != null)
                    {
                       MI_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("MI") || xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("MA");
                        if (!MI_MutationCodeForCheck) 
                        {
                            SM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("SM");
                            EM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("EM");
                            IM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("IM");
                            LM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("LM");
                            WM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString().Equals("WM");

                            ComplexMutation complexMut = new ComplexMutation();
                            complexMut.mutationCode = xRecordMapperRepair.Attributes["MutationCode"].Value.ToString();
                            // Slot 0 keeps its value in ADBReference. SM and WM codes switch to
                            // the MutationPcnt text instead.
                            complexMut.mutationValue = xRecordMapperRepair.Attributes["ADBReference"].Value != null ? xRecordMapperRepair.Attributes["ADBReference"].Value.ToString() : string.Empty;

                            if ((SM_MutationCodeForCheck || WM_MutationCodeForCheck) && !EM_MutationCodeForCheck && !IM_MutationCodeForCheck && !LM_MutationCodeForCheck)
                            {
                                complexMut.mutationValue = xRecordMapperRepair.Attributes["MutationPcnt"].Value != null ? xRecordMapperRepair.Attributes["MutationPcnt"].Value.ToString() : string.Empty;
                            }
                            if ((EM_MutationCodeForCheck || IM_MutationCodeForCheck || LM_MutationCodeForCheck) && (!SM_MutationCodeForCheck || !WM_MutationCodeForCheck))
                            {
                                // With 2 decimal places, the price is in hundredths: a PriceAmt of
                                // 12.34 becomes 1234. Otherwise only the Currency value converted
                                // to int is kept. PriceAmt must hold a Currency for this cast.
                                if (m_NumberOfRateDecimalPlaces == 2)
                                {
                                    complexMut.PriceMutValue = (int)((Currency)xRecordMapperRepair.Attributes["PriceAmt"].Value * (Currency)100);
                                }
                                else
                                {
                                    complexMut.PriceMutValue = (int)((Currency)xRecordMapperRepair.Attributes["PriceAmt"].Value);
                                }
                                // Price-type codes in slot 0 carry their value only in
                                // PriceMutValue.
                                complexMut.mutationValue = string.Empty;
                            }
                            availableMutations.Add(complexMut);
                        }

                    }
                    if (xRecordMapperRepair.Attributes["MutationCode1"].Value != null)
                    {
                        MI_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("MI") || xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("MA");
                        if (!MI_MutationCodeForCheck)
                        {

                            double tmpValue1;

                            SM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("SM");
                            EM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("EM");
                            IM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("IM");
                            LM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString().Equals("LM");

                            ComplexMutation complexMut = new ComplexMutation();
                            complexMut.mutationCode = xRecordMapperRepair.Attributes["MutationCode1"].Value.ToString();

                            if (SM_MutationCodeForCheck && !EM_MutationCodeForCheck && !IM_MutationCodeForCheck && !LM_MutationCodeForCheck )
                            {
                                complexMut.mutationValue = xRecordMapperRepair.Attributes["MutationValue1"].Value != null ? xRecordMapperRepair.Attributes["MutationValue1"].Value.ToString() : string.Empty;
                            }
                            if ((EM_MutationCodeForCheck || IM_MutationCodeForCheck || LM_MutationCodeForCheck) && !SM_MutationCodeForCheck)
                            {
                                // Slots 1 and 2 store the value as text. It is parsed back here,
                                // and text that does not parse gives 0.
                                double.TryParse(Convert.ToString(xRecordMapperRepair.Attributes["MutationValue1"].Value), out tmpValue1);

                                if (m_NumberOfRateDecimalPlaces == 2)
                                {
                                    complexMut.PriceMutValue = xRecordMapperRepair.Attributes["MutationValue1"].Value != null ? (int)((Currency)tmpValue1 * (Currency)100) : 0;
                                }
                                else
                                {
                                    complexMut.PriceMutValue = xRecordMapperRepair.Attributes["MutationValue1"].Value != null ? (int)(Currency)tmpValue1 : 0;
                                }
                            }
                            // Runs for every code in this slot, so mutationValue always ends up as
                            // the MutationValue1 text. This replaces any value set earlier.
                            complexMut.mutationValue = xRecordMapperRepair.Attributes["MutationValue1"].Value != null ? xRecordMapperRepair.Attributes["MutationValue1"].Value.ToString() : string.Empty;

                            availableMutations.Add(complexMut);
                        }
                    }
                    if (xRecordMapperRepair.Attributes["MutationCode2"].Value != null)
                    {
                        MI_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("MI") || xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("MA");
                        if (!MI_MutationCodeForCheck)
                        {
                            double tmpValue2;

                            SM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("SM");
                            EM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("EM");
                            IM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("IM");
                            LM_MutationCodeForCheck = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString().Equals("LM");

                            ComplexMutation complexMut = new ComplexMutation();
                            complexMut.mutationCode = xRecordMapperRepair.Attributes["MutationCode2"].Value.ToString();

                            if (SM_MutationCodeForCheck && !EM_MutationCodeForCheck && !IM_MutationCodeForCheck && !LM_MutationCodeForCheck)
                            {
                                complexMut.mutationValue = xRecordMapperRepair.Attributes["MutationValue2"].Value != null ? xRecordMapperRepair.Attributes["MutationValue2"].Value.ToString() : string.Empty;
                            }
                            if ((EM_MutationCodeForCheck || IM_MutationCodeForCheck || LM_MutationCodeForCheck) && !SM_MutationCodeForCheck)
                            {
                                double.TryParse(Convert.ToString(xRecordMapperRepair.Attributes["MutationValue2"].Value), out tmpValue2);

                                if (m_NumberOfRateDecimalPlaces == 2)
                                {
                                    complexMut.PriceMutValue = xRecordMapperRepair.Attributes["MutationValue2"].Value != null ? (int)((Currency)tmpValue2 * (Currency)100) : 0;
                                }
                                else
                                {
                                    complexMut.PriceMutValue = xRecordMapperRepair.Attributes["MutationValue2"].Value != null ? (int)(Currency)tmpValue2 : 0;
                                }
                            }
                            // As in slot 1, the MutationValue2 text becomes mutationValue whatever
                            // the code type.
                            complexMut.mutationValue = xRecordMapperRepair.Attributes["MutationValue2"].Value != null ? xRecordMapperRepair.Attributes["MutationValue2"].Value.ToString() : string.Empty;

                            availableMutations.Add(complexMut);
                        }
                    }
                }
            }
            return availableMutations;
        }
        /// <summary>
        /// Writes one mutation into the slot chosen by mapOrder: 0, 1 or 2. Any other value writes
        /// nothing.
        /// </summary>
        internal void MapSingleMutation(XRecordMapper Mapper, XRecordX4Section section, MutationTypeEnum mutType, string sRepairType, int NumberOfRateDecimalPlaces, int mapOrder)
        {  //Maps the mutation to its respective location (MutationCode || MutationCode1 || MutationCode2).
            string mappedValue = string.Empty;
            double tmpRates = 0;

            #region MapFirstComplexMutation
            if (mapOrder == 0)
            {
                // Slot 0 uses the same targets as MapMutations: ADBReference for text and dates,
                // MutationPcnt or PriceAmt for numbers.
                DDX(section.repairType, Mapper.Repair.Attributes["MutationCode"], Mapper.IsReading);
                if (mutType == MutationTypeEnum.String ||
                    mutType == MutationTypeEnum.Date)
                {
                    Mapper.Repair.ADBReference = section.repairData.Value;
                }
                else
                {
                    // The data is read as a number. It is divided by 100 only when the value is
                    // non-zero and decimal places are configured. Text that does not parse stays
                    // 0.
                    if (double.TryParse(section.repairData.Value, out tmpRates))
                    {
                        if (tmpRates != (double)0)
                            if (NumberOfRateDecimalPlaces != 0)
                                tmpRates = tmpRates / (double)100;
                    }

                    //divide by 100 
                    if (mutType == MutationTypeEnum.Percentage)
                    {
                        DDX(ref tmpRates, Mapper.Repair.Attributes["MutationPcnt"], Mapper.IsReading);
                    }
                    else if (mutType == MutationTypeEnum.Amount)
                    {
                        DDX(ref tmpRates, Mapper.Repair.Attributes["PriceAmt"], Mapper.IsReading);
                    }
                }
            }
            #endregion
            #region MapSecondComplexMutation
            else if (mapOrder == 1)
            {
                // Slots 1 and 2 have a single value attribute each. Percentages and amounts both
                // end up there as text.
                DDX(section.repairType, Mapper.Repair.Attributes["MutationCode1"], Mapper.IsReading);
                if (mutType == MutationTypeEnum.String ||
                    mutType == MutationTypeEnum.Date)
                {
                    // Text and date values are assigned directly, whatever the direction the
                    // mapper is in.
                    Mapper.Repair.MutationValue1 = section.repairData.Value;
                }
                else
                {
                    if (double.TryParse(section.repairData.Value, out tmpRates))
                    {
                        if (tmpRates != (double)0)
                            if (NumberOfRateDecimalPlaces != 0)
                                tmpRates = tmpRates / (double)100;
                    }
                    // Converted with the current culture: "1250" with decimal places gives 12.5,
                    // which is stored as "12.5".
                    mappedValue = tmpRates.ToString();
                    //divide by 100 
                    if (mutType == MutationTypeEnum.Percentage)
                    {
                        DDX(ref mappedValue, Mapper.Repair.Attributes["MutationValue1"], Mapper.IsReading);
                    }
                    else if (mutType == MutationTypeEnum.Amount)
                    {
                        DDX(ref mappedValue, Mapper.Repair.Attributes["MutationValue1"], Mapper.IsReading);
                    }
                }
            }
            #endregion
            #region MapThirdComplexMutation
            else if (mapOrder == 2)
            {
                // Third slot, handled exactly like the second but through MutationCode2 and
                // MutationValue2.
                DDX(section.repairType, Mapper.Repair.Attributes["MutationCode2"], Mapper.IsReading);
                if (mutType == MutationTypeEnum.String ||
                    mutType == MutationTypeEnum.Date)
                {
                    Mapper.Repair.MutationValue2 = section.repairData.Value;
                }
                else
                {
                    if (double.TryParse(section.repairData.Value, out tmpRates))
                    {
                        if (tmpRates != (double)0)
                            if (NumberOfRateDecimalPlaces != 0)
                                tmpRates = tmpRates / (double)100;
                    }
                    // Same conversion to text as slot 1, using the current culture's decimal
                    // separator.
                    mappedValue = tmpRates.ToString();
                    //divide by 100 
                    if (mutType == MutationTypeEnum.Percentage)
                    {
                        DDX(ref mappedValue, Mapper.Repair.Attributes["MutationValue2"], Mapper.IsReading);
                    }
                    else if (mutType == MutationTypeEnum.Amount)
                    {
                        DDX(ref mappedValue, Mapper.Repair.Attributes["MutationValue2"], Mapper.IsReading);
                    }
                }
            }
            #endregion
        }
        #endregion Extra Code for this class
    }
}
