/*
 * Reads the 240/03 underbody-sealant labour record into internal fields. The record holds a
 * four-digit time base, three groups of rate, work units, hours and amount, and a total. All
 * amounts use the NumberOfPriceDecimalPlaces setting, with 2 as the fallback.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Mappers
{
    internal class K240_03_LabourUnderBodySealant : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// The numbered fields form three parallel groups, each filled from the same layout shifted
        /// by 32 characters.
        /// </summary>
        internal int timeBase;
        internal Currency labourRate1;
        internal decimal numberWU1;
        internal decimal numberHour1;
        internal Currency amount1;
        internal Currency labourRate2;
        internal decimal numberWU2;
        internal decimal numberHour2;
        internal Currency amount2;
        internal Currency labourRate3;
        internal decimal numberWU3;
        internal decimal numberHour3;
        internal Currency amount3;
        internal Currency totalAmountUnderbodySealant;

        #region IOutput90Handler members
        public int SupportedBlockType
        {
            get { return 240; }
        }

        public int SupportedLineType
        {
            get { return 3; }
        }

        public void Read(string data)
        {
            int currenyDecimalPlaces = 2;
            currenyDecimalPlaces = ConfigManager.Get<int>("NumberOfPriceDecimalPlaces", 2);

            // The time base is four unsigned digits with no decimal places, cast to int.
            timeBase = (int)ParseUnsignedNumber(data.Substring(18, 4), 0);
            // Each group holds a 10-character rate, a 6-character work-unit count, a 6-character
            // hours value and a 10-character amount. Work units and hours use one decimal place,
            // and the groups start at 22, 54 and 86.
            labourRate1 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(22, 10), currenyDecimalPlaces);
            numberWU1 = ParseSignedNumber(data.Substring(32, 6), 1);
            numberHour1 = ParseSignedNumber(data.Substring(38, 6), 1);
            amount1 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(44, 10), currenyDecimalPlaces);

            labourRate2 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(54, 10), currenyDecimalPlaces);
            numberWU2 = ParseSignedNumber(data.Substring(64, 6), 1);
            numberHour2 = ParseSignedNumber(data.Substring(70, 6), 1);
            amount2 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(76, 10), currenyDecimalPlaces);

            labourRate3 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(86, 10), currenyDecimalPlaces);
            numberWU3 = ParseSignedNumber(data.Substring(96, 6), 1);
            numberHour3 = ParseSignedNumber(data.Substring(102, 6), 1);
            amount3 = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(108, 10), currenyDecimalPlaces);

            // The total at offset 118 ends at character 128, the shortest line Read accepts
            // without Substring throwing.
            totalAmountUnderbodySealant = (Currency)BaseOutput90Record.ParseSignedNumber(data.Substring(118, 10), currenyDecimalPlaces);
        }

        public string[] Write()
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {

        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
        #endregion

    }
}
