namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K280_01_RepairCostsTotal : BaseOutput90Record, IOutput90Handler
  {
    internal Currency repairCostsWithoutVAT;
    internal decimal vatPercentage;
    internal Currency vatAmount;
    internal Currency repairCostsWithVAT;
    internal Currency intermediateRepairCostsWithoutVAT;
    internal Currency repairCostWithVATAfterExcessDeduction;

    public int SupportedBlockType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return 280;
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

      repairCostsWithoutVAT = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      // The VAT percentage is four unsigned characters at 28–31 and is not written to the
      // calculation.
      vatPercentage = ParseUnsignedNumber(data.Substring(28, 4), 1);
      vatAmount = (Currency)ParseSignedNumber(data.Substring(32, 10), currencyDecimalPalces);
      repairCostsWithVAT = (Currency)ParseSignedNumber(data.Substring(42, 10), currencyDecimalPalces);
      intermediateRepairCostsWithoutVAT = (Currency)ParseSignedNumber(data.Substring(52, 10), currencyDecimalPalces);
      repairCostWithVATAfterExcessDeduction = (Currency)ParseSignedNumber(data.Substring(62, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessmentDoc)
    {
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessmentDoc);
      GeneralCosts generalCosts = calc.GeneralCosts;
      // Without the Full flags, RepairCostAmt keeps whatever it held before, while the VAT and
      // gross amounts below are still overwritten.
      if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
      {
        generalCosts.RepairCostAmt = repairCostsWithoutVAT;
      }
      generalCosts.VatAmtBefDed = vatAmount;
      generalCosts.RepairCostIncVatBefDed = repairCostsWithVAT;
      generalCosts.IntermediateRepairCostsExVat = intermediateRepairCostsWithoutVAT;
      // The grand total takes the amount after excess deduction, not repairCostsWithVAT.
      calc.GrandTotalIncludingVAT = repairCostWithVATAfterExcessDeduction;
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
