using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    class K810_01_ExtraItems : BaseOutput90Record, IOutput90Handler
    {
        public int SupportedBlockType
        {
            get { return 810; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        internal string repairMethod;
        internal string guideNumber;
        internal string textDescription;
        internal string textLabourText;

        internal Currency amount;
        internal string amountFlag;


        

        public void Read(string data)
        {
            int decimalPlaces = 2;
            // The line must be at least 74 characters long, and the labour text slice is 18
            // characters, not 20 like the description. Amount uses the configured decimals
            // (default 2) and becomes a Currency at read time.
            decimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            repairMethod = data.Substring(18, 3);
            guideNumber = data.Substring(21, 4);
            textDescription = FormatHelper.FixEncoding(data.Substring(25, 20));
            textLabourText = FormatHelper.FixEncoding(data.Substring(45, 18));
            amount = (Currency)ParseSignedNumber(data.Substring(63, 10), decimalPlaces);
            amountFlag = data.Substring(73, 1);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            if ((this.MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation panelCalculation = GetOrCreateCalculation(assessment);

                Extra extra = new Extra();
                extra.DescriptionText = this.textDescription;
                extra.LabourText = this.textLabourText;
                extra.Amount = this.amount;
                int guideNumberValue;
                // Unlike the paint mappers, a non-numeric guide number leaves the Extra's
                // GuideNumber at its initial value instead of writing 0.
                if (Int32.TryParse(this.guideNumber, out guideNumberValue))
                    extra.GuideNumber = guideNumberValue;

                panelCalculation.CalculationItem.Add(extra);

            }
        }

        #region IOutput90Handler Members


        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }

        #endregion
    }
}
