namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K270_01_Polishing : BaseOutput90Record, IOutput90Handler
  {
    internal Currency polishing;
    internal Currency underbodySealant;
    internal Currency hollowCavitySealant;
    internal Currency underbodySealantMaterials;
    internal Currency hollowCavitySealantMaterials;
    internal Currency totalUnderBodyHollowCavity;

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
        return 1;
      } 
    }
    

    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      polishing = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      underbodySealant = (Currency)ParseSignedNumber(data.Substring(28, 10), currencyDecimalPalces);
      hollowCavitySealant = (Currency)ParseSignedNumber(data.Substring(38, 10), currencyDecimalPalces);
      underbodySealantMaterials = (Currency)ParseSignedNumber(data.Substring(48, 10), currencyDecimalPalces);
      hollowCavitySealantMaterials = (Currency)ParseSignedNumber(data.Substring(58, 10), currencyDecimalPalces);
      totalUnderBodyHollowCavity = (Currency)ParseSignedNumber(data.Substring(68, 10), currencyDecimalPalces);
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessment);

      GeneralCosts generalCosts = calc.GeneralCosts;

      generalCosts.PolishingAmt = polishing;
      generalCosts.HollowCavSealMatAmt = hollowCavitySealantMaterials;
      // Labour is the hollow cavity sealant amount less its materials: 150.00 and 40.00 give
      // 110.00. If materials exceed the sealant amount the result is negative, because nothing
      // clamps it.
      generalCosts.HollowCavityLabour = hollowCavitySealant - hollowCavitySealantMaterials;
      generalCosts.TotUBHollowCavAmt = totalUnderBodyHollowCavity;
      // RustProofingAmt receives the underbody sealant materials amount from 48, not the underbody
      // sealant amount from 28.
      generalCosts.RustProofingAmt = underbodySealantMaterials;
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
