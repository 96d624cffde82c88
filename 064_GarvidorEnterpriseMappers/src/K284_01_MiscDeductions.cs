namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;

  internal class K284_01_MiscDeductions : BaseOutput90Record, IOutput90Handler
  {
    internal decimal nfoDeductionSparePartsPercentage;
    internal Currency nfoDeductionSparePartsAmount;
    internal decimal nfoDeductionPaintPercentage;
    internal Currency nfoDeductionPaintAmount;
    internal Currency totalAmountNewForOldDeduction;
    internal Currency excess;
    internal Currency deductionPreviousDamageFR90;
    internal Currency deductionPreviousDamageFR95;
    internal decimal repairCostsPercentageDeduction;
    internal Currency repairCostsDeduction;
    internal string excessIdentification;
    internal decimal excessPercentage;
    internal Currency totalAmountDeductions;

    public int SupportedBlockType 
    {
      [System.Diagnostics.DebuggerStepThrough]
      get 
      {
        return 284;
      } 
    }

    public int SupportedLineType 
    {
      [System.Diagnostics.DebuggerStepThrough]
      get 
      {
        return 1;
      } 
    }


    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      // The new-for-old percentages are four unsigned characters parsed with 1, while the
      // repair-cost and excess percentages at 86 and 102 are five characters parsed with 2.
      nfoDeductionSparePartsPercentage = ParseUnsignedNumber(data.Substring(18, 4), 1);
      nfoDeductionSparePartsAmount = (Currency)ParseSignedNumber(data.Substring(22, 10), currencyDecimalPalces);
      nfoDeductionPaintPercentage = ParseUnsignedNumber(data.Substring(32, 4), 1);
      nfoDeductionPaintAmount = (Currency)ParseSignedNumber(data.Substring(36, 10), currencyDecimalPalces);
      totalAmountNewForOldDeduction = (Currency)ParseSignedNumber(data.Substring(46, 10), currencyDecimalPalces);
      excess = (Currency)ParseSignedNumber(data.Substring(56, 10), currencyDecimalPalces);
      deductionPreviousDamageFR90 = (Currency)ParseSignedNumber(data.Substring(66, 10), currencyDecimalPalces);
      deductionPreviousDamageFR95 = (Currency)ParseSignedNumber(data.Substring(76, 10), currencyDecimalPalces);
      repairCostsPercentageDeduction = ParseUnsignedNumber(data.Substring(86, 5), 2);
      repairCostsDeduction = (Currency)ParseSignedNumber(data.Substring(91, 10), currencyDecimalPalces);
      // Taken as a raw single character without trimming, so a space stays a space.
      excessIdentification = data.Substring(101, 1);
      excessPercentage = ParseUnsignedNumber(data.Substring(102, 5), 2);
      totalAmountDeductions = (Currency)ParseSignedNumber(data.Substring(118, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new System.Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
    {
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessmentDoc);
      GeneralCosts gc = calc.GeneralCosts;
      // The percentage is cast straight to Currency, without applying it to any repair cost total.
      gc.DeductionRepairCostPC = (Currency)repairCostsPercentageDeduction;
      if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
      {
        PaintCosts paintCosts = calc.PaintCosts;
        paintCosts.BettermentDedPaintAmt = nfoDeductionPaintAmount;
        gc.BettermentDedPartsAmt = nfoDeductionSparePartsAmount;
        // OverAllDiscountAmt takes the FR95 previous-damage deduction from 76. The FR90 value at
        // 66 is not mapped.
        gc.OverAllDiscountAmt = deductionPreviousDamageFR95;
        // TotalDeductionAmt takes the new-for-old total from 46, not totalAmountDeductions from
        // 118.
        gc.TotalDeductionAmt = totalAmountNewForOldDeduction;
      }
      // The outer Exists check skips all lookups when none of 88, 7 or 11 is present. Each entry
      // is then updated on its own, and missing entries are not created. Example: a list holding
      // only 7 and 11 gets excess on 7 and the parts deduction on 11, and 88 is left out.
      if (calc.IDBlockCode != null)
      {
        if (calc.IDBlockCode.Exists(p => p.BlockCode == 88 || p.BlockCode == 7 || p.BlockCode == 11))
        {
          // Each Exists check guards its FindEntity call, so a lookup runs only for a block code
          // already in the list.
          if (calc.IDBlockCode.Exists(p => p.BlockCode == 88))
            calc.IDBlockCode.FindEntity("BlockCode", 88).Amount = repairCostsDeduction;
          if (calc.IDBlockCode.Exists(p => p.BlockCode == 7))
            calc.IDBlockCode.FindEntity("BlockCode", 7).Amount = excess;
          if (calc.IDBlockCode.Exists(p => p.BlockCode == 11))
            calc.IDBlockCode.FindEntity("BlockCode", 11).Amount = nfoDeductionSparePartsAmount;
        }
      }
    }

    public BaseOutput90Record HandlerInstance
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this;
      }
    }
  }
}
