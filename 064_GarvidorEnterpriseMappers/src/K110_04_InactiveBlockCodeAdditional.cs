namespace Garvidor.Enterprise.Mappers
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseFaultContracts;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Logging;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Entities.MetaModel;

    class K110_04_InactiveBlockCodeAdditional : BaseOutput90Record, IOutput90Handler
    {
        internal class BlockCode
        {
            internal int ID;
            internal double Value;
        }

        /// <summary>
        /// Filled by Read; null slots mean blank, zero or filtered codes and are skipped by
        /// DoMapping.
        /// </summary>
        private BlockCode[] BlockCodes = new BlockCode[8];

        public void Read(string data)
        {
            // The line must be at least 122 characters, with eight 13-character groups starting at
            // offset 18.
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
            get { return 4; }
        }

        public string[] Write()
        {

            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {            
            Calculation calculation = GetOrCreateCalculation(assessment);
            for (int i = 0; i <= 7; i++)
            {
                if (BlockCodes[i] != null)
                {
                    IDBlockCode BlockCode = new IDBlockCode();

                    BlockCode.BlockCode = BlockCodes[i].ID;
                    BlockCode.Value = BlockCodes[i].Value;
                    // Entries are added with only code and value set.
                    BlockCode.IsActive = false;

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
            BlockCode handledBlockCode = new BlockCode();
            BlockCode applicableBlockCode = new BlockCode();
            string BlockCode = string.Empty;

            if (subData.Substring(0, 3).Trim() == "")
            {
                handledBlockCode.ID = 0;
            }
            else
            {
                handledBlockCode.ID = int.Parse(subData.Substring(0, 3).Trim());
                // The code string is the trimmed field without zero padding, so the filter below
                // matches "42" or " 42" but not "042".
                BlockCode = subData.Substring(0, 3).Trim();
            }

            if (handledBlockCode.ID == 0)
                return null;

            // The eight digits always carry two implied decimals: "00012345" gives 123.45, negated
            // when the next character is '-'.
            handledBlockCode.Value = double.Parse(subData.Substring(3, 8)) / 100;

            if (subData.Substring(11, 1) == "-")
                handledBlockCode.Value = 0 - handledBlockCode.Value;

            // IDBC 70 and 71 are dropped, as are IDBC 27 and 42 unless their value is positive.
            if ((BlockCode == "71") || (BlockCode == "70") || ((BlockCode == "42" || BlockCode == "27") && Convert.ToDouble(handledBlockCode.Value) <= 0.0))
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
