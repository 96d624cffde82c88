namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K270_03_HollowCavitySealant : BaseOutput90Record, IOutput90Handler
  {
    /// <summary>
    /// Internal, so other code can replace the array. Read always writes indices 0 to 2 and needs
    /// at least three slots.
    /// </summary>
    internal HollowCavityBlock[] hollowCavity = new HollowCavityBlock[3];

    internal int timeBasis;
    internal Currency fixedLabour;

    public int SupportedBlockType 
    {
      [System.Diagnostics.DebuggerStepThrough]
      get 
      {
        return 270;
      } 
    }
    
    public int SupportedLineType 
    {
      [System.Diagnostics.DebuggerStepThrough]
      get 
      {
        return 3;
      } 
    }
    

    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);
      
      // Four blanks here throw FormatException. Surrounding spaces around digits are accepted.
      timeBasis = int.Parse(data.Substring(18,4));

      hollowCavity[0] = ReadHollowCavityBlock(data.Substring(22, 32), currencyDecimalPalces);
      hollowCavity[1] = ReadHollowCavityBlock(data.Substring(54, 32), currencyDecimalPalces);
      hollowCavity[2] = ReadHollowCavityBlock(data.Substring(86, 32), currencyDecimalPalces);

      fixedLabour = (Currency)ParseSignedNumber(data.Substring(118, 10), currencyDecimalPalces);
    }

    /// <summary>
    /// Rate is at 0–9, work units at 10–15, hours at 16–21 and amount at 22–31 of the group. A
    /// parsed 7.5 work units becomes 7.
    /// </summary>
    private static HollowCavityBlock ReadHollowCavityBlock(string subdata, int currencyDecimalPlaces)
    {
      HollowCavityBlock result = new HollowCavityBlock();
      result.Rate = (Currency)ParseSignedNumber(subdata.Substring(0, 10), currencyDecimalPlaces);
      result.WorkUnits = (int)ParseSignedNumber(subdata.Substring(10, 6), 1);
      result.Hours = (int)ParseSignedNumber(subdata.Substring(16, 6), 1);
      result.Amount = (Currency)ParseSignedNumber(subdata.Substring(22, 10), currencyDecimalPlaces);

      return result;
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

    internal class HollowCavityBlock
    {
      public Currency Rate;
      public int WorkUnits;
      public int Hours;
      public Currency Amount;
    }
  }
}
