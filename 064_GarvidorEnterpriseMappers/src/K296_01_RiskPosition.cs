/*
 * Parses a risk position line of block 296, line type 1. When MapFlags include Full, it appends
 * the line to the calculation as a calculation check that carries its description and amount. Each
 * DoMapping call appends a new check, so mapping the same instance twice yields two entries.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K296_01_RiskPosition : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 296)

        internal string repairMethod;
        internal string guideNumber;
        internal string partsDescription;
        internal Currency riskAmount;

        #endregion Fields (part of BlockType 296)

        public int SupportedBlockType
        {
            get { return 296; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 296)

        public void Read(string data)
        {
            int p = 2;
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);
            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            // The 20-character description at columns 25 to 44 passes through FixEncoding. Columns
            // 45 to 62 are skipped and the amount follows at 63 to 72, so the line must be at
            // least 73 characters long.
            partsDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            riskAmount = (Currency) ParseSignedNumber(data.Substring(63, 10), p);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                // Only the description and the amount reach the check; repair method and guide
                // number stay on this instance.
                var calc = GetOrCreateCalculation(assessment);
                var check = new CalculationCheck
                                {
                                    DescriptionText = partsDescription,
                                    Amount = riskAmount
                                };
                calc.CalculationCheck.Add(check);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 296)
    }
}
