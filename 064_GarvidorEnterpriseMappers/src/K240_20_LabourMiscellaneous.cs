/*
 * Reads the 240/20 miscellaneous-labour record: a time base, additional-time and allowance-time
 * groups, fixed, special and reusable-deduction amounts, and a total. It maps the special labour
 * and the reusable-parts labour deduction into the calculation's general costs. The deduction also
 * goes onto block code 35 or 36. The mapping does not consult MapFlags, so it runs on every call.
 */
using System;

using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K240_20_LabourMiscellaneous : BaseOutput90Record, IOutput90Handler
    {
        internal int timeBase;
        internal Currency addtionaltimeLabourRate;
        internal decimal addtionaltimeNumberWU;
        internal decimal addtionaltimeNumberHour;
        internal Currency addtionaltimeAmount;
        internal Currency allowancetimeLabourRate;
        internal decimal allowancetimeNumberWU;
        internal decimal allowancetimeNumberHour;
        internal Currency allowancetimeAmount;
        internal Currency fixedLabourTotal;
        internal Currency specialLabour;
        internal Currency labourDeductionReusable;
        internal Currency totalAmountLabour;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 240; }
        }

        public int SupportedLineType
        {
            get { return 20; }
        }

        public void Read(string data)
        {
            // Price decimal places come straight from configuration, with 2 as the fallback value.
            int currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            timeBase = (int)ParseUnsignedNumber(data.Substring(18, 4), 0);

            // The additional-time group at 22 and the allowance-time group at 54 share one layout:
            // a 10-character rate, work units and hours of 6 characters each with one decimal
            // place, and a 10-character amount.
            addtionaltimeLabourRate = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(22, 10), currenyDecimalPlaces);
            addtionaltimeNumberWU = ParseSignedNumber(data.Substring(32, 6), 1);
            addtionaltimeNumberHour = ParseSignedNumber(data.Substring(38, 6), 1);
            addtionaltimeAmount = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(44, 10), currenyDecimalPlaces);

            allowancetimeLabourRate = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(54, 10), currenyDecimalPlaces);
            allowancetimeNumberWU = ParseSignedNumber(data.Substring(64, 6), 1);
            allowancetimeNumberHour = ParseSignedNumber(data.Substring(70, 6), 1);
            allowancetimeAmount = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(76, 10), currenyDecimalPlaces);

            // Three 10-character amounts follow back to back at 86, 96 and 106. Characters 116 and
            // 117 are skipped before the total at 118, so the line must be 128 characters long.
            fixedLabourTotal = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(86, 10), currenyDecimalPlaces);
            specialLabour = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(96, 10), currenyDecimalPlaces);
            labourDeductionReusable = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(106, 10), currenyDecimalPlaces);
            totalAmountLabour = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(118, 10), currenyDecimalPlaces);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
			// The general costs are written before any block-code check, so they are set even when
			// no block codes exist.
			Calculation calculation = BaseOutput90Record.GetOrCreateCalculation(assessment);
			GeneralCosts generalCosts = calculation.GeneralCosts;

			generalCosts.SpecialLabour = specialLabour;
			generalCosts.LbrDeductReUsePrts = labourDeductionReusable;

			// THE FOLLOWING BLOCKCODES ONLY WILL BE ADDED, IF THE DEFAULT ARE PRESENT
			if (calculation.IDBlockCode != null)
			{
                // Only one block code gets the deduction: 35 when present, otherwise 36. When both
                // are present, 36 keeps its previous amount. FindEntity is reached only after
                // Exists has confirmed the code.
                if (calculation.IDBlockCode.Exists(p => p.BlockCode == 35 || p.BlockCode == 36))
                {
					if (calculation.IDBlockCode.Exists(p => p.BlockCode == 35))
						calculation.IDBlockCode.FindEntity("BlockCode", 35).Amount = labourDeductionReusable;
					else if (calculation.IDBlockCode.Exists(p => p.BlockCode == 36))
						calculation.IDBlockCode.FindEntity("BlockCode",36).Amount = labourDeductionReusable;

                }
			}
		}

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion
    }
}
