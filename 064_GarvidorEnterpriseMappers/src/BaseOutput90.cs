/*
 * Shared helpers for the fixed-width record handlers: text cleanup for accented letters and
 * symbols, parsing of numeric fields whose scale and sign are implied by position, and lookup or
 * creation of the calculation that handlers write into. A handler derives from BaseOutput90Record,
 * cuts its fields out of a line in Read, and in DoMapping adds items to the calculation returned
 * by GetOrCreateCalculation, so every handler working on one document fills the same first
 * calculation. SetRepairMethod and SetLabourClass adjust labour items already in that calculation,
 * matching them by code text. FormatHelper adds a configurable character substitution and zero
 * padding of integers.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Enterprise.Entities;
    using System.Collections.Generic;
    using Garvidor.Common.BaseFaultContracts;
    using System.Xml.Serialization;
    using Garvidor.Enterprise.Entities.MetaModel;

    /// <summary>
    /// This Class is the base class for all Output 90 file layout handler classes.
    /// A handler class will handle only one Block and Line type
    /// </summary>
    /// <remarks> The properties and methods in this class are common for any handler class.</remarks>
    internal abstract class BaseOutput90Record
    {
        #region public methods

        /// <summary>
        /// Removes all invalid characters from the specified text source string
        /// </summary>
        /// <param name="inputText">the source text</param>
        /// <returns>the text with all invalid characters removed</returns>
        internal string RemoveInvalidCharacters(string inputText)
        {
            string newString = string.Empty;

            // inputText must not be null, since the foreach would throw; an empty string yields an
            // empty result.
            foreach (char ch in inputText)
            {
                // A character found at position i of InvalidCharacters is replaced by the
                // character at the same position of ValidCharacters, so 'é' (index 6) becomes 'e'
                // and '-' becomes a space; any other character goes through RemoveInvalidSymbols
                // instead.
                int index = InvalidCharacters.IndexOf(ch);
                if (index > -1)
                    newString += ValidCharacters.Substring(index, 1);
                else
                    newString += RemoveInvalidSymbols(ch);
            }

            return newString;
        }
        #endregion

        #region non public methods

        /// <summary>
        /// Replaces a special symbol with a plain character
        /// </summary>
        /// <param name="inputSymbol">the source symbol</param>
        /// <returns>the replacement text</returns>
        internal string RemoveInvalidSymbols(char inputSymbol)
        {
            string newString = string.Empty;
            try
            {
                // Four specific code points are mapped to plain capital letters; every other
                // character, including ordinary ASCII, comes back unchanged as a one-character
                // string.
                switch (Convert.ToUInt32(inputSymbol))
                {
                    case 9569:
                        newString = "A";
                        break;
                    case 9555:
                        newString = "I";
                        break;
                    case 945:  // Greek symbol
                        newString = "O";
                        break;
                    case 920:  // Greek symbol
                        newString = "U";
                        break;

                    default:
                        newString = inputSymbol.ToString();
                        break;
                }
            }
            catch (FormatException)
            {
                newString = inputSymbol.ToString();
            }
            catch (Exception)
            {
                newString = inputSymbol.ToString();
            }
         
            return newString;
        }


        /// <summary>
        /// The last character of the field is the sign and the rest are digits with the decimal
        /// point implied by decimals: "00012345-" with decimals 2 gives 12345 / 100 = 123.45, then
        /// -123.45. Any sign character other than '-' leaves the value positive. A blank or empty
        /// field gives 0, and a null field throws at Trim.
        /// </summary>
        internal static decimal ParseSignedNumber(string number, int decimals)
        {
            if (string.IsNullOrEmpty(number.Trim()))
                return 0.0M;

            string val = number.Substring(0, number.Length - 1);

            string sign = number.Substring(number.Length - 1, 1);
            decimal returnvalue = decimal.Parse(val);
            if (decimals > 0)
                returnvalue = returnvalue / (decimal)Math.Pow(10, decimals);

            if (sign == "-")
                returnvalue = returnvalue * -1;
            return returnvalue;

        }

        /// <summary>
        /// Same scaling without a sign position: "00012345" with decimals 2 gives 123.45, while
        /// decimals of 0 or less leave the parsed value unscaled.
        /// </summary>
        internal static decimal ParseUnsignedNumber(string number, int decimals)
        {

            if (string.IsNullOrEmpty(number.Trim()))
                return 0.0M;

            decimal returnvalue = decimal.Parse(number);
            if (decimals > 0)
                returnvalue = returnvalue / (decimal)Math.Pow(10, decimals);
            return returnvalue;
        }
       
        /// <summary>
        /// A blank or empty field maps to 0 instead of throwing; any other non-integer text makes
        /// int.Parse throw.
        /// </summary>
        internal static int ParseInteger(string number)
        {
            if (!string.IsNullOrEmpty(number.Trim()))
            {
                return int.Parse(number);
            }
            else
                return 0;
        }

        /// <summary>
        /// Null and the empty string come back unchanged, a whitespace-only string becomes null,
        /// and anything else is trimmed, so "  AB " gives "AB".
        /// </summary>
        internal static string CleanString(string stringToClean)
        {
            string result = stringToClean;
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Trim();
                if (string.IsNullOrEmpty(result))
                {
                    result = null;
                }
            }

            return result;
        }


        /// <summary>
        /// Ensures the document's damage estimate has at least one calculation with general and
        /// paint cost objects, creating whatever is missing, and always returns the first
        /// calculation. Repeated calls create nothing new once these exist. Only a newly created
        /// calculation gets CalculationType Normal; an existing one keeps its type.
        /// </summary>
        internal static Calculation GetOrCreateCalculation(AssessmentDocument document)
        {
            Calculation calculation;
            DamageEstimate estimate = ((Assessment)document.Root).DamageEstimate;
            if (estimate == null)
                estimate = (DamageEstimate)document.Root.AddAssociated("DamageEstimate");

            if (estimate.Calculation.Count == 0)
            {
                calculation = (Calculation)estimate.AddAssociated("Calculation");
                calculation.CalculationType = CalculationTypeEnum.Normal;
            }
            else
                calculation = estimate.Calculation[0];

            if (calculation.GeneralCosts == null )
                calculation.AddAssociated("GeneralCosts");
            if (calculation.PaintCosts == null)
                calculation.AddAssociated("PaintCosts");

            return calculation;
        }

        internal static void SetRepairMethod(AssessmentDocument assessment, string guideNumber, string repairText, string partsDescription, string repairMethod)
        {

            // The items are copied into a List so that Find with a predicate can be used; the
            // calculation is created first if absent.
            List<CalculationItem> calculationItems = new List<CalculationItem>(GetOrCreateCalculation(assessment).CalculationItem);
            // Get the labour record.
            CalculationItem CalculationItem = calculationItems.Find(delegate(CalculationItem c)
            {
                Labour l = c as Labour;
                if (l == null)
                    return false;
                // A labour item matches when its code equals guideNumber exactly and its
                // description equals the trimmed repair text, a space and the trimmed parts text,
                // with leading spaces removed: a blank repair text and parts text "Door " match
                // the description "Door".
                return (l.CodeText == guideNumber && l.DescriptionText == (repairText.Trim() + " " + partsDescription.Trim()).TrimStart());
            });

            // Find returns only the first match, so a second labour item with the same code and
            // description keeps its repair method; with no match nothing changes.
            if (CalculationItem != null)
            {
                CalculationItem.RepairMethod = GetRepairMethod(repairMethod);
            }
        }

        internal static RepairMethodEnum GetRepairMethodFromInternalCode(string internalCode)
        {

            // Only "20" after trimming maps to Renew_E; "30" and every other code, blank included,
            // map to Repair_N, and a null code throws at Trim.
            switch (internalCode.Trim())
            {
                case "20":
                    return RepairMethodEnum.Renew_E;
                case "30":
                    return RepairMethodEnum.Repair_N;
                default:
                    return RepairMethodEnum.Repair_N;


            }
        }

        internal static RepairMethodEnum GetRepairMethod(string repairmethod)
        {
            string RmValue = repairmethod.Trim();

            // Codes are compared case-sensitively after trimming, and any code not listed below,
            // "M" among them, leaves result at the enum's zero value.
            RepairMethodEnum result = 0;

            switch (RmValue)
            {
                case ("L"):
                    result = RepairMethodEnum.SurfacePaint_L;
                    break;
                case ("LI"):
                    result = RepairMethodEnum.RepairPaint_LI;
                    break;
                case ("LI1"):
                    result = RepairMethodEnum.RepairPaint_LI1;
                    break;
                case ("LE"):
                    result = RepairMethodEnum.NewPartPaint_LE;
                    break;
                case ("LE1"):
                    result = RepairMethodEnum.NewPartPaint_LE1;
                    break;
                case ("LE2"):
                    result = RepairMethodEnum.NewPartPaint_LE2;
                    break;
                case ("LE3"):
                    result = RepairMethodEnum.NewPartPaint_LE3;
                    break;
                case ("TE"):
                    result = RepairMethodEnum.RenewPartialPart_TE;
                    break;
                case ("U"):
                    result = RepairMethodEnum.CorrosionProtection_U;
                    break;
                case ("UE"):
                    result = RepairMethodEnum.CorrosionProtection_UE;
                    break;
                case ("H"):
                    result = RepairMethodEnum.CorrosionProtection_H;
                    break;
                case ("HE"):
                    result = RepairMethodEnum.CorrosionProtection_HE;
                    break;
                case ("R"):
                    result = RepairMethodEnum.PossibleDamage_R;
                    break;
                case ("S"):
                    result = RepairMethodEnum.Specialist_S;
                    break;
                case ("V"):
                    result = RepairMethodEnum.Alignment_V;
                    break;
                case ("E"):
                    result = RepairMethodEnum.Renew_E;
                    break;
                case ("ET"):
                    result = RepairMethodEnum.Renew_ET;
                    break;
                case ("I"):
                    result = RepairMethodEnum.Repair_I;
                    break;
                case ("IT"):
                    result = RepairMethodEnum.Repair_IT;
                    break;
                case ("IE"):
                    result = RepairMethodEnum.Repair_IE;
                    break;
                case ("N"):
                    result = RepairMethodEnum.Repair_N;
                    break;
                case ("NE"):
                    result = RepairMethodEnum.Repair_NE;
                    break;
                case ("P"):
                    result = RepairMethodEnum.Check_P;
                    break;
                case ("PE"):
                    result = RepairMethodEnum.Check_PE;
                    break;
            }

            return result;
        }

        internal static void SetLabourClass(AssessmentDocument document, string labourPositionNumber, int labourClassification)
        {            
            // Unlike GetOrCreateCalculation this creates nothing, so the damage estimate and its
            // first calculation must already exist or this throws.
            DamageEstimate estimate = ((Assessment)document.Root).DamageEstimate;
            Calculation calculation = estimate.Calculation[0];

            foreach (CalculationItem item in calculation.CalculationItem)
            {
                if (item is Labour)
                {
                    Labour labour = (Labour) item;
                    // Every labour item whose trimmed code equals the trimmed position number gets
                    // the class, not just the first one; items that are not labour are skipped.
                    if (labour.CodeText.Trim() == labourPositionNumber.Trim())
                        labour.LabourClass = labourClassification;
                }
            }
        }

        /// <summary>
        /// Double counterpart of ParseSignedNumber: "0001250-" with decimals 2 gives 1250 / 100 =
        /// 12.5, negated to -12.5.
        /// </summary>
        internal static double ParseSignedDoubleNumber(string number, int decimals)
        {
            if (string.IsNullOrEmpty(number.Trim()))
                return 0.00;

            string val = number.Substring(0, number.Length - 1);

            string sign = number.Substring(number.Length - 1, 1);
            Double returnvalue = double.Parse(val);
            if (decimals > 0)
                returnvalue = returnvalue / Math.Pow(10, decimals);

            if (sign == "-")
                returnvalue = returnvalue * -1;
            return returnvalue;

        }

        #endregion
        #region internal properties
        /// <summary>
        /// The file layout key this instance handles
        /// </summary>
        internal Output90Key Key;

        /// <summary>
        ///  The type of mapping to used
        /// </summary>
        /// <remarks>The Map Flags defines the behaviorial aspects of the mapping</remarks>
        internal Output90Mapper.MapFlags MapFlags;
        #endregion

        #region public properties

        /// <remarks>Static characters members to support removal of invalid characters </remarks>
        internal const string InvalidCharacters = "áàâãªäéèêëíìîïóòôõºöúùûüÁÀÂÃÄÉÈÊËÍÌÎÏÓÒÔÕÖÚÙÛÜçÇñÑ-'´<>,“”«»„½¼?";
        /// <summary>
        /// The two strings are paired by position, so an edit to one needs the matching edit at the
        /// same index in the other; ValidCharacters must be at least as long, or Substring throws
        /// for the later entries.
        /// </summary>
        internal const string ValidCharacters   = "aaaaaaeeeeiiiioooooouuuuAAAAAEEEEIIIIOOOOOUUUUcCnN              ";

        /// <summary>
        /// The list of valid block codes allowed for mapping.
        /// </summary>
        public EntityList<ValidBlockCode> ValidBlockCodes { get; set; }
        #endregion
    }

    /// <summary>
    /// Optional character substitution for text fields and zero padding of integers; the
    /// substitution is switched on by a setting read once.
    /// </summary>
    internal class FormatHelper
    {
        /// <summary>
        /// OrignList and FixedList are parallel: the entry at index i of the first is replaced by
        /// the entry at the same index of the second, so both must keep the same length and order.
        /// Many entries map to themselves and change nothing.
        /// </summary>
        private static string[] OrignList = { "á", "à", "â", "ã", "ª", "ä", "å", "é", "è", "ê", "ë", "í", "ì", "î", "ï", "ó", "ò", "ô", "õ", "º", "ö", "ú", "ù", "û", "ü", "Á", "À", "Â", "Ã", "Ä", "É", "È", "Ê", "Ë", "Í", "Ì", "Î", "Ï", "Ó", "Ò", "Ô", "Õ", "Ö", "Ú", "Ù", "Û", "Ü", "ç", "Ç", "ñ", "Ñ", "-", "'", "´", "<", ">", ",", "“", "”", "«", "»", "„", "½", "¼", "?" };
        private static string[] FixedList = { "á", "à", "â", "ã", "a", "ã", "a", "é", "è", "ê", "ë", "í", "ì", "î", "ï", "ó", "ò", "ô", "õ", "o", "ö", "ú", "ù", "û", "ü", "Á", "À", "Â", "Ã", "A", "É", "È", "Ê", "Ë", "Í", "Ì", "Î", "Ï", "Ó", "Ò", "Ô", "Õ", "Ö", "Ú", "Ù", "Û", "Ü", "ç", "Ç", "ñ", "Ñ", "-", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " " };

        /// <summary>
        /// Set once by the static constructor from the "Enable90MapperFixEncoding" setting; while
        /// false, FixEncoding returns its input untouched.
        /// </summary>
        private static bool Enable90MapperFixEncoding { get; set; }        

        static FormatHelper()
        {
            try
            {
                bool Enable90MapperFixEncodingValue = false;
                // The setting is read when FormatHelper is first used in the application domain,
                // so a later change to it is not picked up afterwards.
                Garvidor.Common.Configuration.ConfigManager.TryGet<bool>("Enable90MapperFixEncoding", out Enable90MapperFixEncodingValue);
                Enable90MapperFixEncoding = Enable90MapperFixEncodingValue;
            }
            catch (Exception ex)
            {
                // Anything thrown here is raised again, and because this is a static constructor
                // it reaches callers as a TypeInitializationException, after which every use of
                // FormatHelper fails.
                throw ex;
            }
        }

        internal static string PadInt(int value, int width)
        {
            // PadInt(7, 3) gives "007"; a value wider than width is not cut, so PadInt(1234, 3)
            // gives "1234".
            return value.ToString().PadLeft(width, '0');
        }

       

        internal static string FixEncoding(string source)
        {

            if (Enable90MapperFixEncoding)
            {
                for (int i = 0; i < OrignList.Length; i++)
                {
                    // Replacements run one after another over the whole string, each on the output
                    // of the previous one, so "ª" becomes "a" and "´" becomes a space.
                    source = source.Replace(OrignList[i], FixedList[i]);
                }
            }

            return source;
        }
    }
}
