namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K250_02_AdditionalCosts : BaseOutput90Record, IOutput90Handler
  {
    internal Currency vehicleTransportation;
    internal Currency emergencyRepair;
    internal Currency adhesiveOrSealingMaterial;
    internal Currency additionalCostFlatRate;

    public int SupportedBlockType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return 250;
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
      // Every field below uses this configured decimal count, with 2 passed as the fallback.
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      // Fields occupy characters 18–27, 28–37, 38–47 and 48–57.
      vehicleTransportation = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      emergencyRepair = (Currency)ParseSignedNumber(data.Substring(28, 10), currencyDecimalPalces);
      adhesiveOrSealingMaterial = (Currency)ParseSignedNumber(data.Substring(38, 10), currencyDecimalPalces);
      additionalCostFlatRate = (Currency)ParseSignedNumber(data.Substring(48, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      // Copies transport, emergency repair and adhesive/sealing amounts whatever the direction or
      // map flags, overwriting what the general costs held before.
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessment);
      GeneralCosts generalCosts = calc.GeneralCosts;
      generalCosts.TransportCost = vehicleTransportation;
      generalCosts.EmergencyRprAmt = emergencyRepair;
      generalCosts.AdhesiveSealMatAmt = adhesiveOrSealingMaterial;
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
