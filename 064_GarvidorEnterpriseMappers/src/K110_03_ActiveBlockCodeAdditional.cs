/*
 * Reads the active ID block code line: up to eight code and value groups are cut from one line in
 * Read and kept in BlockCodes, then DoMapping turns each kept entry into an active IDBlockCode on
 * the shared calculation. ReadBlockCode decides the scale and sign of each value and returns null
 * for blank, zero and excluded codes, leaving those slots empty. Read must run before DoMapping,
 * and the valid block code list on the instance, when present, decides which entries get a value
 * type and a money amount.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseFaultContracts;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Logging;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Entities.MetaModel;

    /// <summary>
    /// This class handles block 110, line type 3, which holds the active ID block codes.
    /// </summary>
    internal class K110_03_ActiveBlockCodeAdditional : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// A box code together with how its value is read; GetValidBoxCodeIndex searches the static
        /// table of these.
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

        public enum BoxCodeTypeEnum
        {
            Percentage = 0,
            FixedAmount = 1,
            UT = 2,
            SystemReserved = 3
        }

        // Valid Box Codes
        private static ValidBoxCode[] validBoxCodes = {
                                     new ValidBoxCode("110", BoxCodeTypeEnum.Percentage),
                                     new ValidBoxCode("111", BoxCodeTypeEnum.Percentage)
                                  };

        internal class BlockCode
        {
            internal int ID;
            internal double Value;
        }

        /// <summary>
        /// Overwritten from configuration by every ReadBlockCode call, so the initial 2 holds only
        /// until the first group is read.
        /// </summary>
        private int decimalPlaces = 2;

        /// <summary>
        /// Linear search by exact string match, so Code must be in the three-digit padded form such
        /// as "110"; returns -1 when absent.
        /// </summary>
        public static int GetValidBoxCodeIndex(string Code)
        {
            for (int i = 0; i < validBoxCodes.Length; i++)
                if (validBoxCodes[i].Code == Code) return i;
            return -1;
        }

        /// <summary>
        /// One slot per group on the line; a null slot means the group was blank, zero or filtered
        /// out.
        /// </summary>
        private BlockCode[] BlockCodes = new BlockCode[8];

        public void Read(string data)
        {
            // The line must be at least 122 characters: eight 13-character groups start at offset
            // 18 and step by 13, each with a 3-character code, an 8-digit value and a sign
            // character at position 11.
            BlockCodes[0] = ReadBlockCode(data.Substring(18, 13));
            BlockCodes[1] = ReadBlockCode(data.Substring(31, 13));
            BlockCodes[2] = ReadBlockCode(data.Substring(44, 13));
            BlockCodes[3] = ReadBlockCode(data.Substring(57, 13));
            BlockCodes[4] = ReadBlockCode(data.Substring(70, 13));
            BlockCodes[5] = ReadBlockCode(data.Substring(83, 13));
            BlockCodes[6] = ReadBlockCode(data.Substring(96, 13));
            BlockCodes[7] = ReadBlockCode(data.Substring(109, 13));
        }

        public int SupportedBlockType
        {
            get { return 110; }
        }

        public int SupportedLineType
        {
            get { return 3; }
        }

        public string[] Write()
        {

            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {                       
            int adjustmentDecimals = 2;
            adjustmentDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
            Calculation calculation = GetOrCreateCalculation(assessment);
            // Empty slots are skipped, so only codes kept by ReadBlockCode are added, each marked
            // active.
            for (int i = 0; i <= 7; i++)
            {
                if (BlockCodes[i] != null)
                {
                    IDBlockCode BlockCode = new IDBlockCode();

                    BlockCode.BlockCode = BlockCodes[i].ID;
                    BlockCode.Value = BlockCodes[i].Value;
                    BlockCode.IsActive = true;

                    ValidBlockCode validBlockCode;
                    // When the valid code list is null or lacks this code, ValueType and Amount
                    // are left unset.
                    if (HandlerInstance.ValidBlockCodes != null)
                    {
                        if (HandlerInstance.ValidBlockCodes.Exists(p => p.BlockCode == BlockCode.BlockCode))
                        {
                            validBlockCode = HandlerInstance.ValidBlockCodes.FindEntity("BlockCode", BlockCode.BlockCode);
                            BlockCode.ValueType = validBlockCode.ValueType;

                            // For "$" codes the value, already scaled in ReadBlockCode, is divided
                            // again by 10 to the configured price decimals and stored as both
                            // Amount and Value: with 2 decimals a read value of 123.45 becomes
                            // 1.2345. Other value types keep Value and get Amount 0.
                            if (validBlockCode.ValueType.Trim() == "$")
                            {
                                BlockCode.Amount = ((decimal)BlockCode.Value / (decimal)Math.Pow(10, adjustmentDecimals));
                                BlockCode.Value = (double)BlockCode.Amount;
                            }
                            else
                            {
                                BlockCode.Amount = 0;
                            }
                        }
                    }

                    calculation.IDBlockCode.Add(BlockCode);
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        
        public BlockCode ReadBlockCode(string subData)
        {
            int idbcAdjustmentDecimals = 0;
            string BlockCode = string.Empty;
            BlockCode handledBlockCode = new BlockCode();
            BlockCode applicableBlockCode = new BlockCode();
            decimalPlaces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
            ConfigManager.TryGet("NumberOfIDBCAdjustmentDecimalPlaces", out idbcAdjustmentDecimals);

            // A non-numeric code field makes int.Parse throw.
            if (subData.Substring(0, 3).Trim() == "")
                handledBlockCode.ID = 0;
            else
                handledBlockCode.ID = int.Parse(subData.Substring(0, 3).Trim());

            // The code is padded to three digits for the box code lookup and the filter below, so
            // " 42" compares as "042"; a blank or zero code returns null before any value is read.
            BlockCode = subData.Substring(0, 3).Trim().PadLeft(3, '0');

            if (handledBlockCode.ID == 0)
                return null;

            int boxcodeIndex = GetValidBoxCodeIndex(BlockCode);
            // With zero price decimals the eight digits are taken as a whole number; otherwise
            // FixedAmount codes are scaled by NumberOfIDBCAdjustmentDecimalPlaces and every other
            // code by 2, so "00012345" gives 123.45.
            if (decimalPlaces == 0)
            {
                handledBlockCode.Value = double.Parse(subData.Substring(3, 8));
            }
            else
            {
                if (boxcodeIndex > -1 && validBoxCodes[boxcodeIndex].BoxCodeType == BoxCodeTypeEnum.FixedAmount)
                {
                    handledBlockCode.Value = (double)ParseUnsignedNumber(subData.Substring(3, 8), idbcAdjustmentDecimals);
                }
                else
                {
                    handledBlockCode.Value = (double)ParseUnsignedNumber(subData.Substring(3, 8), 2);

                }
            }
           
            // The sign is the character right after the digits; only '-' negates.
            if (subData.Substring(11, 1) == "-")
                handledBlockCode.Value = 0 - handledBlockCode.Value;

            // IDBC 70 and 71 are dropped, as are IDBC 27 and 42 unless their value is positive.
            if ((BlockCode == "071") || (BlockCode == "070") || ((BlockCode == "042" || BlockCode == "027") && Convert.ToDouble(handledBlockCode.Value) <= 0.0))
            {
                applicableBlockCode = null;
            }
            else
            {
                applicableBlockCode = handledBlockCode;
            }

            return applicableBlockCode;
        }
    }
}
