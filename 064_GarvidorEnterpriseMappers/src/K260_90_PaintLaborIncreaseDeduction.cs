namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K260_90_PaintLaborIncreaseDeduction : BaseOutput90Record, IOutput90Handler
  {
    internal Currency amountPaintLaborDedution;
    internal Currency amountPaintMaterialDeduction;
    internal Currency amountPaintMaterialIncrease;

    public int SupportedBlockType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return 260;
      }
    }

    public int SupportedLineType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return 90;
      }
    }


    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      // Both amounts use the configured price decimal count, with 2 passed as the fallback.
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      amountPaintMaterialDeduction = (Currency)ParseSignedNumber(data.Substring(67, 10), currencyDecimalPalces);
      amountPaintMaterialIncrease = (Currency)ParseSignedNumber(data.Substring(81, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessment);

      PaintCosts paintCosts = calc.PaintCosts;
      // The deduction is stored first, so the zero test runs against the value as held by the
      // entity. When the entity flags it as null, the increase is not applied. Example: deduction
      // 0.00 and increase 25.00 leave FlatMatAmountDeduct at 25.00, while a deduction of 12.50
      // keeps 12.50.
      paintCosts.FlatMatAmountDeduct = amountPaintMaterialDeduction;
      if (!paintCosts.IsNull.FlatMatAmountDeduct && paintCosts.FlatMatAmountDeduct == 0)
      {
        paintCosts.FlatMatAmountDeduct = amountPaintMaterialIncrease;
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
