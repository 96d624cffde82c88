namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K266_01_AZTPaintTotals : BaseOutput90Record, IOutput90Handler
  {
    internal Currency paintTimeCostsTotal;
    internal Currency materialCostsTotal;
    internal decimal paintMaterialsFlatRatePercentage;
    internal Currency paintMaterialFlateRateAmount;
    internal Currency totalAmountPaint;
    internal Currency numberWuPaintTotal;

    public int SupportedBlockType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return 266;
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

      paintTimeCostsTotal = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      materialCostsTotal = (Currency)ParseSignedNumber(data.Substring(28, 10), currencyDecimalPalces);
      // The flat-rate percentage is four unsigned characters at 38–41 and is parsed with 1 rather
      // than the price decimal count.
      paintMaterialsFlatRatePercentage = ParseUnsignedNumber(data.Substring(38, 4), 1);
      paintMaterialFlateRateAmount = (Currency)ParseSignedNumber(data.Substring(42, 10), currencyDecimalPalces);
      totalAmountPaint = (Currency)ParseSignedNumber(data.Substring(52, 10), currencyDecimalPalces);
      numberWuPaintTotal = (Currency)ParseSignedNumber(data.Substring(62, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      // The bitwise test needs all Full bits set, not just an overlap. MapFlags comes from the
      // base record.
      if ((MapFlags & Output90Mapper.MapFlags.Full) == Output90Mapper.MapFlags.Full)
      {
        Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessment);

        PaintCosts paintCosts = calc.PaintCosts;
        // CalcLabourPcnt is a double, so the decimal percentage is converted: 12.5 becomes 12.5,
        // and digits beyond double precision would be lost.
        paintCosts.CalcLabourPcnt = Convert.ToDouble(paintMaterialsFlatRatePercentage);
        paintCosts.PaintMaterialAmt = materialCostsTotal;
        paintCosts.LabourPaintAmt = paintTimeCostsTotal;

        GeneralCosts generalCosts = calc.GeneralCosts;
        // The material total goes to both paint costs and general costs, so both hold the same
        // value afterwards.
        generalCosts.TotalPaintMaterialAmt = materialCostsTotal;

        // Entry 40 is updated only when the block-code list exists and already holds such an
        // entry. No entry is created.
        if (calc.IDBlockCode != null)
        {
          if (calc.IDBlockCode.Exists(p => p.BlockCode == 40))
          {
            if (calc.IDBlockCode.Exists(p => p.BlockCode == 40))
              calc.IDBlockCode.FindEntity("BlockCode", 40).Amount = paintMaterialFlateRateAmount;
          }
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
