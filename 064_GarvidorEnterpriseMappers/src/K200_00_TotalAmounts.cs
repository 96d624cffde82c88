/*
 * Parses eleven signed 10-character amounts from a totals record using the configured price
 * decimal count. It then copies two of them, the additional costs and paint totals, into the
 * calculation. Unlike the other handlers here, DoMapping is gated on the map direction rather than
 * on MapFlags, so it writes these two values whenever the direction is from Output90 to the
 * document.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.Entities;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.Extensions;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common.Strings;

namespace Garvidor.Enterprise.Mappers
{
    class K200_00_TotalAmounts : BaseOutput90Record, IOutput90Handler
    {
        #region Internal data

        internal Currency totalAmountSpareParts;
        internal Currency totalAmountAdditionalCosts;
        internal Currency totalAmountLabor;
        internal Currency totalAmountPaint;
        internal Currency repairCostsWithoutVAT;
        internal Currency vatRepairCosts;
        internal Currency repairCostsIncludingVAT;
        internal Currency totalAmountNewForOldDeduction;
        internal Currency totalAmountWithoutVAT;
        internal Currency vatTotalAmount;
        internal Currency totalAmountIncludingVAT;

        #endregion

        #region IBaseOutput90Handler Members

        public int SupportedBlockType
        {
            get { return 200; }
        }

        public int SupportedLineType
        {
            get { return 0; }
        }

        public void Read(string data)
        {
            // The initial 2 is replaced by the configuration lookup, which is also passed 2 as its
            // second argument.
            int numberOfDecimals = 2;
            numberOfDecimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

            // The amounts sit back to back every 10 characters from column 18 to 127, so data
            // needs at least 128 characters.
            totalAmountSpareParts = (Currency)ParseSignedNumber(data.Substring(18, 10), numberOfDecimals);
            totalAmountAdditionalCosts = (Currency)ParseSignedNumber(data.Substring(28, 10), numberOfDecimals);
            totalAmountLabor = (Currency)ParseSignedNumber(data.Substring(38, 10), numberOfDecimals);
            totalAmountPaint = (Currency)ParseSignedNumber(data.Substring(48, 10), numberOfDecimals);
            repairCostsWithoutVAT = (Currency)ParseSignedNumber(data.Substring(58, 10), numberOfDecimals);
            vatRepairCosts = (Currency)ParseSignedNumber(data.Substring(68, 10), numberOfDecimals);
            repairCostsIncludingVAT = (Currency)ParseSignedNumber(data.Substring(78, 10), numberOfDecimals);
            totalAmountNewForOldDeduction = (Currency)ParseSignedNumber(data.Substring(88, 10), numberOfDecimals);
            totalAmountWithoutVAT = (Currency)ParseSignedNumber(data.Substring(98, 10), numberOfDecimals);
            vatTotalAmount = (Currency)ParseSignedNumber(data.Substring(108, 10), numberOfDecimals);
            totalAmountIncludingVAT = (Currency)ParseSignedNumber(data.Substring(118, 10), numberOfDecimals);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Any other direction leaves the document untouched.
            if (direction == Output90Mapper.MapDirection.ToDocumentFromOutput90)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);
                // The other nine parsed totals stay on this instance.
                calculation.GeneralCosts.TotalAdditionalAmt = totalAmountAdditionalCosts;
                // Among these handlers only this one sets TotalPaintAmt; the block 260 handlers
                // fill other PaintCosts fields.
                calculation.PaintCosts.TotalPaintAmt = totalAmountPaint;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
