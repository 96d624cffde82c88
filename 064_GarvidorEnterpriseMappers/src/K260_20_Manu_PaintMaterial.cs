namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K260_20_Manu_PaintMaterial : BaseOutput90Record, IOutput90Handler
  {
    internal Currency paintMaterialFactor;
    internal decimal numberWU;
    internal decimal numberMaterialUnitsMaterialPoints;
    internal decimal paintMaterialInPercentage;
    internal Currency paintMaterialTotal;
    internal Currency fixedMaterialTotal;
    internal Currency totalAmountPaintMaterials;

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
        return 2;
      }
    }


    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      // Money fields use the configured decimal count. The two counts and the percentage pass a
      // fixed 1 instead.
      paintMaterialFactor = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      // Unlike the group counts in K250_01, these counts stay decimal and are not truncated to
      // int.
      numberWU = ParseSignedNumber(data.Substring(28, 6), 1);
      numberMaterialUnitsMaterialPoints = ParseSignedNumber(data.Substring(34, 6), 1);
      // The percentage is four characters read unsigned, at 40–43, directly before the paint
      // material total at 44.
      paintMaterialInPercentage = ParseUnsignedNumber(data.Substring(40, 4), 1);
      paintMaterialTotal = (Currency)ParseSignedNumber(data.Substring(44, 10), currencyDecimalPalces);
      fixedMaterialTotal = (Currency)ParseSignedNumber(data.Substring(54, 10), currencyDecimalPalces);
      totalAmountPaintMaterials = (Currency)ParseSignedNumber(data.Substring(64, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      // keep as is - no mapping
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
