/*
 * Parses a fixed-width record line into up to nine block-code entries and adds them to the
 * assessment's calculation as inactive. Read cuts nine 12-character slots and ReadBlockCode parses
 * each, returning null for blank or filtered codes. DoMapping then copies each non-null slot into
 * an IDBlockCode with IsActive false. Read must run before DoMapping.
 */
using System;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K110_02_InactiveBlockCode : BaseOutput90Record, IOutput90Handler
    {
        #region Supporting Classes

        internal class BlockCode
        {
            internal int ID;
            internal double Value;
        }

        #endregion

        /// <summary>
        /// Filled by Read and read by DoMapping; null slots are skipped.
        /// </summary>
        private BlockCode[] BlockCodes = new BlockCode[9];

        #region IOutput90Handler Members

        public void Read(string data)
        {
            // Slot offsets run from 18 to 114 in steps of 12, so data must be at least 126
            // characters long.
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
            get { return 2; }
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
            Calculation calculation = GetOrCreateCalculation(assessment);

            for (int index = 0; index <= 8; index++)
            {
                if (BlockCodes[index] != null)
                {
                    IDBlockCode idBlockCode = new IDBlockCode();

                    idBlockCode.BlockCode = BlockCodes[index].ID;
                    idBlockCode.Value = BlockCodes[index].Value;
                    // Only the code and value are copied; ValueType and Amount are not set for
                    // these entries.
                    idBlockCode.IsActive = false;

                    calculation.IDBlockCode.Add(idBlockCode);
                }
            }
        }

        /// <summary>
        /// Returns Output90 reader handler instance. Use this to define all SupportedCommands by inheriting from BaseOutput90Record.
        /// </summary>
        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Uses the same slot layout as the active variant (code, nine digits, sign) but has no
        /// box-code table. The value always carries two implied decimal places.
        /// </summary>
        public BlockCode ReadBlockCode(string subData)
        {
            BlockCode retr = new BlockCode();
            BlockCode retr2 = new BlockCode();

            string checkBlockCode = string.Empty;

            if (subData.Substring(0, 2).Trim() == "")
            {
                retr.ID = 0;
            }
            else
            {
                retr.ID = int.Parse(subData.Substring(0, 2).Trim());
                // Not zero-padded here, but every code the filter below tests has two digits, so a
                // single-digit code always passes.
                checkBlockCode = subData.Substring(0, 2).Trim();
            }

            if (retr.ID == 0)
            {
                return null; // No active block code
            }

            // Example: "000001250" parses as 1250 and, divided by 100, becomes 12.5. double.Parse
            // uses the current culture.
            retr.Value = double.Parse(subData.Substring(2, 9)) / 100;

            // Handle negative double. Must be double to handle small negative values (like -.5%), as integer casting will trunk these values to 0.
            if (subData.Substring(11, 1) == "-")
                retr.Value = -retr.Value;

            // Codes 70 and 71 are always dropped, codes 42 and 27 survive only with a positive
            // value, and all others are kept.
            if (checkBlockCode != "71" && checkBlockCode != "70" && checkBlockCode != "42" && checkBlockCode != "27")
            {
                retr2 = retr;
            }
            else
                    if ((checkBlockCode == "42" || checkBlockCode == "27") && Convert.ToDouble(retr.Value) > 0)
            {
                retr2 = retr;
            }
            else retr2 = null; // No active block code
            return retr2;
        }
    }
}
