namespace Garvidor.Enterprise.Mappers
{
    using System;
    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseFaultContracts;
    using Garvidor.Common.Configuration;
    using Garvidor.Common.Logging;
    using Garvidor.Enterprise.Entities;
    using Garvidor.Enterprise.Entities.MetaModel;

    class K815_01_IrePlasticMaterialDetail : BaseOutput90Record, IOutput90Handler
    {
        internal const string EXTRA_LABOUR_TEXT = "Plastic";

        internal string RepairMethod;
        internal string GuideNumber;
        internal string Description;
        internal string MaterialDescription;
        internal Currency MaterialAmount;
        internal string MaterialAmountFlag;

        public int SupportedBlockType
        {
            get { return 815; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int decimals = 2;
            decimals = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
            // The line must be at least 77 characters; the amount is a signed field at offset 63
            // with the sign last, scaled by the configured price decimals.
            RepairMethod = data.Substring(18, 3);
            GuideNumber = data.Substring(21, 4);
            Description = FormatHelper.FixEncoding(data.Substring(25, 20));
            MaterialDescription = FormatHelper.FixEncoding(data.Substring(45, 18));
            MaterialAmount = ParseSignedNumber(data.Substring(63, 10), decimals);
            MaterialAmountFlag = data.Substring(75, 2);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }
       
        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            // Nothing is added unless the Full flag is set in MapFlags.
            if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
            {
                Calculation calculation = GetOrCreateCalculation(assessment);

                Extra extraLabour = new Extra();

                extraLabour.RepairMethod = RepairMethodEnum.ExtraLabour;
                int guideNumberValue = 0;
                // A blank or non-numeric guide number leaves guideNumberValue at 0, since TryParse
                // sets it to 0 on failure.
                int.TryParse(GuideNumber, out guideNumberValue);
                extraLabour.GuideNumber = guideNumberValue;
                // Both parts are trimmed before joining, so "Bumper    " and "PP" give "Bumper
                // PP"; a blank material description leaves a trailing space.
                extraLabour.DescriptionText = string.Format("{0} {1}", Description.Trim(), MaterialDescription.Trim());
                extraLabour.Amount = MaterialAmount;
                extraLabour.LabourText = EXTRA_LABOUR_TEXT;

                calculation.CalculationItem.Add(extraLabour);
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }       
    }
}
