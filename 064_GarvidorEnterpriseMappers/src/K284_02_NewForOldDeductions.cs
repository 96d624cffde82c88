/*
 * Parses one fixed-width line of block 284, line type 2, into percentage and amount fields, then
 * writes two of those amounts onto ID block code entries that already exist on the assessment's
 * calculation. Read must run before DoMapping, because DoMapping only copies values that Read left
 * on this instance. SupportedBlockType and SupportedLineType report 284 and 2, and HandlerInstance
 * returns this same object.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K284_02_NewForOldDeductions : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 284)

        internal decimal idBlockCodePercentage;
        internal Currency idBlockCodeAmount;
        internal Currency totalSingleAmountRecId420;
        internal Currency totalNewForOldDeductionParts;
        internal decimal nfoDeductionPaintPercentage;
        internal Currency nfoDeductionPaintAmount;
        internal Currency totalSingleAmountRecId660RecId700;
        internal Currency totalNewForOldDeductionPaint;
        internal Currency totalAmountNewForOldDeduction;

        #endregion Fields (part of BlockType 284)

        public int SupportedBlockType
        {
            get { return 284; }
        }

        public int SupportedLineType
        {
            get { return 2; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 284)

        public void Read(string data)
        {
            int p = 2;
            // Amount fields are parsed with the configured number of price decimal places, with 2
            // passed as the default argument; the two percentage fields always use a fixed scale
            // of 2 instead.
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // Offsets are zero-based, so Substring(18, 5) takes columns 18 to 22, and columns 43
            // to 52 and 88 to 97 are not read. A line shorter than 118 characters makes Substring
            // throw ArgumentOutOfRangeException at the first field that runs past its end.
            idBlockCodePercentage = ParseUnsignedNumber(data.Substring(18, 5), 2);
            idBlockCodeAmount = (Currency) ParseSignedNumber(data.Substring(23, 10), p);
            totalSingleAmountRecId420 = (Currency) ParseSignedNumber(data.Substring(33, 10), p);
            totalNewForOldDeductionParts = (Currency) ParseSignedNumber(data.Substring(53, 10), p);
            nfoDeductionPaintPercentage = ParseUnsignedNumber(data.Substring(63, 5), 2);
            nfoDeductionPaintAmount = (Currency) ParseSignedNumber(data.Substring(68, 10), p);
            totalSingleAmountRecId660RecId700 = (Currency) ParseSignedNumber(data.Substring(78, 10), p);
            totalNewForOldDeductionPaint = (Currency) ParseSignedNumber(data.Substring(98, 10), p);
            totalAmountNewForOldDeduction = (Currency) ParseSignedNumber(data.Substring(108, 10), p);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
        {
            // Runs whatever MapFlags or direction hold. It only updates ID block code entries that
            // already exist and adds none, so a calculation with no code 24, 25 or 58 is left as
            // it is.
            Calculation calculation = GetOrCreateCalculation(assessmentDoc);
            if (calculation.IDBlockCode != null)
            {
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 24 || p.BlockCode == 25 || p.BlockCode == 58))
                {
                    // Codes 24 and 25 both receive the same ID block code amount, while code 58
                    // receives the paint deduction amount. When a code occurs more than once, only
                    // the entry FindEntity returns for it is changed.
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 24))
                        calculation.IDBlockCode.FindEntity("BlockCode", 24).Amount =
                            idBlockCodeAmount;
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 25))
                        calculation.IDBlockCode.FindEntity("BlockCode", 25).Amount =
                            idBlockCodeAmount;
                    if (calculation.IDBlockCode.Exists(p => p.BlockCode == 58))
                        calculation.IDBlockCode.FindEntity("BlockCode", 58).Amount =
                            nfoDeductionPaintAmount;
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 284)
    }
}
