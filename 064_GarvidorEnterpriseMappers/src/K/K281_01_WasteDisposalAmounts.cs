using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers.K
{
    internal class K281_01_WasteDisposalAmounts : BaseOutput90Record, IOutput90Handler
    {
        /// <summary>
        /// The initial values only matter if DoMapping runs without a prior Read, because Read
        /// overwrites every field.
        /// </summary>
        private Currency wasteDisposalCostAsPctOfPaintMaterial = new Currency();
        private Currency wasteDisposalCostAsPctOfSpareParts = new Currency();
        private decimal wasteDisposalPctOfPaintMaterial = 0;
        private decimal wasteDisposalPctOfSpareParts = 0;
        private Currency wasteDisposalTotalAmount = new Currency();

        public int SupportedBlockType
        {
            get { return 281; }
        }

        public int SupportedLineType
        {
            get { return 1; }
        }

        public void Read(string data)
        {
            int moneyDp = 2;

            moneyDp = Garvidor.Common.Configuration.ConfigManager.Get<int>
                ("NumberOfPriceDecimalPlaces", 2);

            // The reads run out of column order but are independent. The layout is: spare-parts
            // percentage at 18 (5 characters), its amount at 23 (10), paint percentage at 43 (5),
            // its amount at 48 (10), and the total at 73 (10).
            wasteDisposalPctOfPaintMaterial = ParseUnsignedNumber(data.Substring(43, 5), 2);
            wasteDisposalCostAsPctOfPaintMaterial = (Currency)ParseSignedNumber(data.Substring(48, 10), moneyDp);
            wasteDisposalPctOfSpareParts = ParseUnsignedNumber(data.Substring(18, 5), 2);
            wasteDisposalCostAsPctOfSpareParts = (Currency)ParseSignedNumber(data.Substring(23, 10), moneyDp);
            wasteDisposalTotalAmount = (Currency)ParseSignedNumber(data.Substring(73, 10), moneyDp);
        }

        public string[] Write()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
        {
            Calculation calculation = GetOrCreateCalculation(assessmentDoc);

            GeneralCosts gc = calculation.GeneralCosts;

            gc.WasteCollectionPaintMat = wasteDisposalCostAsPctOfPaintMaterial;
            // The decimal percentages are converted to the double type that GeneralCosts uses.
            gc.WasteCollectionPctPaintMat = Convert.ToDouble(wasteDisposalPctOfPaintMaterial);
            gc.WasteCollectionSpareParts = wasteDisposalCostAsPctOfSpareParts;
            gc.WasteCollectionPctSpareParts = Convert.ToDouble(wasteDisposalPctOfSpareParts);
            gc.WasteCollectionTotalAmt = wasteDisposalTotalAmount;

            if (calculation.IDBlockCode != null)
            {
                if (calculation.IDBlockCode.Exists(p => ((p.BlockCode == 76)) || ((p.BlockCode == 78))))
                {
                    // Each code is checked and set on its own, so a calculation holding only entry
                    // 78 still receives the paint-material amount.
                    if (calculation.IDBlockCode.Exists(p => (p.BlockCode == 76)))
                        calculation.IDBlockCode.FindEntity("BlockCode", 76).Amount = wasteDisposalCostAsPctOfSpareParts;
                    if (calculation.IDBlockCode.Exists(p => (p.BlockCode == 78)))
                        calculation.IDBlockCode.FindEntity("BlockCode", 78).Amount = wasteDisposalCostAsPctOfPaintMaterial;
                }
            }
        }

        public BaseOutput90Record HandlerInstance
        {
            get { return this; }
        }
    }
}
