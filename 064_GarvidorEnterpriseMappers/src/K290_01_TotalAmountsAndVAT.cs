/*
 * Parses the totals-and-VAT line of block 290, line type 1, into net, VAT and gross amounts and
 * copies them onto the calculation of the assessment document. Read must run first, because
 * DoMapping copies the values Read left in the fields. The copy only happens when the handler's
 * MapFlags contain every bit of Full.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using Garvidor.Enterprise.Entities;
namespace Garvidor.Enterprise.Mappers
{
    internal class K290_01_TotalAmountsAndVAT : BaseOutput90Record, IOutput90Handler
    {
        #region Fields (part of BlockType 290)

        internal Currency totalAmountWithoutVAT;
        internal decimal vatTotalPercentage;
        internal Currency vatTotalAmount;
        internal Currency totalAmountWithVAT;
        internal decimal vatOldPartsPercentage;
        internal Currency vatOldPartsAmount;
        internal Currency grandTotalWithVATAfterExcessDeduction;

        #endregion Fields (part of BlockType 290)

        public int SupportedBlockType
        {
            get { return 290; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        #region Implementation of IOutput90Handler  (part of BlockType 290)

        public void Read(string data)
        {
            int p = 2;
            p = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // Amounts use the configured price decimal places, with 2 as the default argument. The
            // total VAT percentage is a 4-character field parsed with scale 1, and the old-parts
            // VAT percentage is a 5-character field with scale 2. A line shorter than 77
            // characters makes Substring throw.
            totalAmountWithoutVAT = (Currency) ParseSignedNumber(data.Substring(18, 10), p);
            vatTotalPercentage = ParseUnsignedNumber(data.Substring(28, 4), 1);
            vatTotalAmount = (Currency) ParseSignedNumber(data.Substring(32, 10), p);
            totalAmountWithVAT = (Currency) ParseSignedNumber(data.Substring(42, 10), p);
            vatOldPartsPercentage = ParseUnsignedNumber(data.Substring(52, 5), 2);
            vatOldPartsAmount = (Currency) ParseSignedNumber(data.Substring(57, 10), p);
            grandTotalWithVATAfterExcessDeduction = (Currency) ParseSignedNumber(data.Substring(67, 10), p);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
        {
            Calculation calculation = GetOrCreateCalculation(assessmentDoc);
            // The mask test needs all bits of Full to be set, so a flag value that shares only
            // some of those bits skips the copy and leaves the calculation totals untouched.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                calculation.GrandTotalExcludingVAT = totalAmountWithoutVAT;
                // The calculation stores the VAT percentage as a double, so the decimal is
                // converted here.
                calculation.VATPcnt = Convert.ToDouble(vatTotalPercentage);
                calculation.VATAmt = vatTotalAmount;
                calculation.GrandTotalIncludingVAT = totalAmountWithVAT;
                calculation.GrandTotalAfterExcessAmt = grandTotalWithVATAfterExcessDeduction;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion Implementation of IOutput90Handler (part of BlockType 290)
    }
}
