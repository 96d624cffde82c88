/*
 * Parses one fixed-width record line into up to nine active block-code entries and adds them to
 * the assessment's calculation. Read cuts the line into nine 12-character slots and passes each to
 * ReadBlockCode, which returns null for blank or filtered codes. ReadBlockCode uses the static
 * box-code table to pick how many decimal places the value digits carry. DoMapping then walks the
 * nine slots in order, turns each non-null one into an IDBlockCode marked active, and converts the
 * value to a currency amount where the matching ValidBlockCodes entry has value type "$". Read
 * must run before DoMapping, because DoMapping only consumes the BlockCodes array that Read fills.
 */
using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K110_01_ActiveBlockCode : BaseOutput90Record, IOutput90Handler
    {
        #region Supporting Classes

        /// <summary>
        /// One parsed slot: ID is the numeric code from the first two characters, and Value is the
        /// signed number that follows it.
        /// </summary>
        internal class BlockCode
        {
            internal int ID;
            internal double Value;
        }

        /// <summary>
        /// Pairs a two-character box code with its category so ReadBlockCode can choose a
        /// decimal-place count.
        /// </summary>
        public class ValidBoxCode
        {
            public string Code;
            public BoxCodeTypeEnum BoxCodeType;


            public ValidBoxCode(string Code, BoxCodeTypeEnum BoxCodeType)
            {
                this.Code = Code;
                this.BoxCodeType = BoxCodeType;
            }
        }

        /// <summary>
        /// Of these categories, only FixedAmount changes parsing; every other category, and any
        /// code missing from the table, is read with two decimal places.
        /// </summary>
        public enum BoxCodeTypeEnum
        {
            Percentage,
            FixedAmount,
            UT,
            SystemReserved
        }

        #endregion

        /// <summary>
        /// Codes are zero-padded two-character strings and are matched by exact string comparison,
        /// so callers must pad first: "7" finds nothing, while "07" finds the Percentage entry at
        /// index 3.
        /// </summary>
        private static ValidBoxCode[] validBoxCodes = new ValidBoxCode[]
           {
                new ValidBoxCode("02",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("03",BoxCodeTypeEnum.SystemReserved),
                new ValidBoxCode("06",BoxCodeTypeEnum.SystemReserved),
                new ValidBoxCode("07",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("08",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("09",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("10",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("11",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("13",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("14",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("15",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("20",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("21",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("22",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("23",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("24",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("25",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("26",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("27",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("28",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("29",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("30",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("31",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("32",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("33",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("34",BoxCodeTypeEnum.UT           ),
                new ValidBoxCode("35",BoxCodeTypeEnum.UT           ),
                new ValidBoxCode("36",BoxCodeTypeEnum.UT           ),
                new ValidBoxCode("38",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("40",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("42",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("43",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("45",BoxCodeTypeEnum.SystemReserved),
                new ValidBoxCode("52",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("53",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("54",BoxCodeTypeEnum.UT           ),
                new ValidBoxCode("55",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("56",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("58",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("60",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("61",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("62",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("63",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("64",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("65",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("66",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("67",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("68",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("69",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("70",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("71",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("72",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("73",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("74",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("76",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("77",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("78",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("81",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("88",BoxCodeTypeEnum.Percentage   ),
                new ValidBoxCode("89",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("90",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("91",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("92",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("93",BoxCodeTypeEnum.FixedAmount  ),
                new ValidBoxCode("95",BoxCodeTypeEnum.FixedAmount  ),
           };
       
        /// <summary>
        /// Linear search that returns the index of the first exact, case-sensitive match, or -1
        /// when none matches; a null Code also yields -1.
        /// </summary>
        public static int GetValidBoxCodeIndex(string Code)
        {
            for (int Index = 0; Index < validBoxCodes.Length; Index++)
                if (validBoxCodes[Index].Code == Code)
                    return Index;

            return -1;
        }
        /// <summary>
        /// Overwritten from configuration on every ReadBlockCode call, so the initial 2 only
        /// matters before the first read.
        /// </summary>
        int decimalPlaces = 2;
        /// <summary>
        /// Nine slots filled by Read and consumed by DoMapping; a null slot means an empty or
        /// filtered code, and each Read overwrites all nine.
        /// </summary>
        BlockCode[] BlockCodes = new BlockCode[9];

        #region IOutput90Handler Members

        /// <summary>
        /// Slots begin at offset 18 and repeat every 12 characters (18, 30 … 114), so data must be
        /// at least 126 characters long or Substring throws.
        /// </summary>
        public void Read(string data)
        {
             BlockCodes[0] = ReadBlockCode(data.Substring(18, 12));
             BlockCodes[1] = ReadBlockCode(data.Substring(30, 12));
             BlockCodes[2] = ReadBlockCode(data.Substring(42, 12));
             BlockCodes[3] = ReadBlockCode(data.Substring(54, 12));
             BlockCodes[4] = ReadBlockCode(data.Substring(66, 12));
             BlockCodes[5] = ReadBlockCode(data.Substring(78, 12));
             BlockCodes[6] = ReadBlockCode(data.Substring(90, 12));
             BlockCodes[7] = ReadBlockCode(data.Substring(102, 12));
             BlockCodes[8] = ReadBlockCode(data.Substring(114, 12));
        }

        public int SupportedBlockType
        {
            get { return 110; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Performs mapping or other actions
        /// </summary>
        /// <param name="direction"></param>
        /// <param name="assessment"></param>
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Scale for "$" values, taken from NumberOfPriceDecimalPlaces with a fallback of 2.
            int currencyDecimalPlaces = 2;
            currencyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            ValidBlockCode ValidBlockCode;
            Calculation calculation = GetOrCreateCalculation(assessment);

            // Slots are visited in order, so entries are added to the calculation in the same
            // order as on the line.
            for (int index = 0; index <= 8; index++)
            {
                if (BlockCodes[index] != null)
                {
                    IDBlockCode idBlockCode = new IDBlockCode();

                    idBlockCode.BlockCode = BlockCodes[index].ID;
                    idBlockCode.Value = BlockCodes[index].Value;
                    idBlockCode.IsActive = true;
                    // The null check and Exists guard FindEntity; a code absent from
                    // ValidBlockCodes is still added, but with ValueType and Amount left unset.
                    if ((HandlerInstance.ValidBlockCodes != null) &&
                        (HandlerInstance.ValidBlockCodes.Exists(p => p.BlockCode == idBlockCode.BlockCode)))
                    {
                        ValidBlockCode = HandlerInstance.ValidBlockCodes.FindEntity("BlockCode", idBlockCode.BlockCode);
                        idBlockCode.ValueType = ValidBlockCode.ValueType;

                        if (ValidBlockCode.ValueType.Trim() == "$")
                        {
                            // Example: a Value of 12345 with 2 decimal places gives 12345 / 10^2 =
                            // 123.45, and Value is then replaced by that amount.
                            idBlockCode.Amount = (Currency)((decimal)idBlockCode.Value / (decimal)(Math.Pow(10, currencyDecimalPlaces)));
                            idBlockCode.Value = (double)idBlockCode.Amount;
                        }
                        else
                        {
                            // Any non-"$" value type is stored with a zero amount and its Value
                            // unchanged.
                            idBlockCode.Amount = (Currency)0;
                        }
                    }

                    // Added whether or not a matching ValidBlockCodes entry was found.
                    calculation.IDBlockCode.Add(idBlockCode);
                }
            }
        }

        /// <summary>
        /// Returns Output90 reader handler instance. Use this to define all SupportedCommands by inheriting from BaseOutput90Record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            // Returns this object, so the ValidBlockCodes checked in DoMapping are the ones
            // inherited from BaseOutput90Record.
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Slot layout: characters 0–1 hold the code, 2–10 hold nine value digits, and 11 holds the
        /// sign. The method returns a populated BlockCode, or null when the code is blank, zero or
        /// filtered out.
        /// </summary>
        public BlockCode ReadBlockCode(string subData)
        {
            BlockCode retr = new BlockCode();
            BlockCode retr2 = new BlockCode();
            string checkBlockCode = string.Empty; 
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            int sparePartDigitsDecimalPlaces = 0;
            ConfigManager.TryGet<int>("NumberOfIDBCAdjustmentDecimalPlaces", out sparePartDigitsDecimalPlaces);
            int validBoxeIndex;
            // A blank code becomes 0 and returns null below; non-numeric code text makes int.Parse
            // throw a FormatException.
            if (subData.Substring(0, 2).Trim() == "")
                retr.ID = 0;
            else
                retr.ID = int.Parse(subData.Substring(0, 2).Trim());
            // The code is padded to two digits so it can match the table and the filter: " 7"
            // trims to "7" and becomes "07".
            checkBlockCode = subData.Substring(0, 2).Trim().PadLeft(2, '0');
            if (retr.ID == 0)
            {
                return null; // No active block code
            }
            validBoxeIndex = GetValidBoxCodeIndex(checkBlockCode);
            // When price decimal places are configured as 0, the nine digits are parsed as a plain
            // double, and only code 6 is instead passed through ParseUnsignedNumber with the
            // adjustment decimal places.
            if (decimalPlaces == 0)
            {
                retr.Value = double.Parse(subData.Substring(2, 9));
                if (retr.ID == 06)
                {
                    retr.Value = (double)ParseUnsignedNumber(subData.Substring(2, 9), sparePartDigitsDecimalPlaces);
                }
            }
            else
            {
                // FixedAmount codes use NumberOfIDBCAdjustmentDecimalPlaces, while all other
                // codes, including unknown ones, use 2.
                if (validBoxeIndex >= 0 && validBoxCodes[validBoxeIndex].BoxCodeType == BoxCodeTypeEnum.FixedAmount)
                {
                    retr.Value = (double)ParseUnsignedNumber(subData.Substring(2, 9), sparePartDigitsDecimalPlaces);
                }
                else
                {
                    retr.Value = (double)ParseUnsignedNumber(subData.Substring(2, 9), 2);
                }
            }

            // Handle negative double. Must be double to handle small negative values (like -.5%), as integer casting will trunk these values to 0.
            if (subData.Substring(11, 1) == "-")
                retr.Value = -retr.Value;

            // Codes 70 and 71 are always dropped, codes 42 and 27 are kept only when their signed
            // value is above zero, and every other code is kept. For example, code 27 with a "-"
            // sign yields null.
            if (checkBlockCode != "71" && checkBlockCode != "70" && checkBlockCode != "42" && checkBlockCode != "27")
            {
                retr2 = retr;
            }
            else
                    if ((checkBlockCode == "42" || checkBlockCode == "27") && Convert.ToDouble(retr.Value) > 0)
            {
                retr2= retr;
            }
            else retr2=null; // No active block code
            return retr2;
        }
    }
}
