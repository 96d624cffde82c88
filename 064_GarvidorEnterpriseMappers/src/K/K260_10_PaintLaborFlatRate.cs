using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K260_10_PaintLaborFlatRate : BaseOutput90Record, IOutput90Handler
    {
        internal Currency amount;

        public int SupportedBlockType
        {
            get { return 260; }
        }

        public int SupportedLineType
        {
            get { return 10; }
        }

        public void Read(string data)
        {
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // The amount is ten characters from column 45, using the configured money decimal
            // places; the rest of the record is not read.
            this.amount = (Currency)ParseSignedNumber(data.Substring(45, 10), moneyDp);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
        {
            Calculation calculation = GetOrCreateCalculation(assessment);

            // The && short-circuits, so Exists is never called on a null collection; when no entry
            // 54 exists, the amount is dropped.
            if ((calculation.IDBlockCode != null) && (calculation.IDBlockCode.Exists(p => (p.BlockCode == 54))))
                calculation.IDBlockCode.FindEntity("BlockCode",54).Amount = amount;
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
