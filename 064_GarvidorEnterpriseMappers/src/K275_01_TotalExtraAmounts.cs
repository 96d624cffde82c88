namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K275_01_TotalExtraAmounts : BaseOutput90Record, IOutput90Handler
  {
    internal Currency TotalAmountExtraItemPositions;
    internal Currency TotalExtraItemSB;
    internal Currency IreMatCost;

    public int SupportedBlockType 
    {
      [System.Diagnostics.DebuggerStepThrough]
      get 
      {
        return 275;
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

      // All three amounts share the decimal count read at the start of Read, so changing that
      // configuration changes how every amount in this record is interpreted.
      TotalAmountExtraItemPositions = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      TotalExtraItemSB = (Currency)ParseSignedNumber(data.Substring(28, 10), currencyDecimalPalces);
      IreMatCost = (Currency)ParseSignedNumber(data.Substring(38, 10), currencyDecimalPalces);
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
