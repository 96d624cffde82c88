/*
 * Reads the 220/01 record's two signed amounts, additional costs at offset 18 and risk at offset
 * 28. When full mapping is requested, it stores the risk total as SubjectToCheckAmt in the general
 * costs.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K220_01_AdditionalCostsAndRisk : BaseOutput90Record, IOutput90Handler
    {
        internal Currency totalAmountAdditionalCosts;
        internal Currency totalAmountRisk;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 220; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
            currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // Both fields are 10 characters wide, so the line must reach character 38. They use
            // the configured price decimal places, with 2 as the fallback.
            totalAmountAdditionalCosts = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(18, 10), currenyDecimalPlaces);
            totalAmountRisk = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(28, 10), currenyDecimalPlaces);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Every bit of the Full flag must be set, otherwise neither field reaches the
            // document. totalAmountAdditionalCosts is not mapped in either case.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(assessment);
                GeneralCosts generalCosts = calculation.GeneralCosts;
                generalCosts.SubjectToCheckAmt = totalAmountRisk;
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
