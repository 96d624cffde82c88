namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K250_01_AlignmentCosts : BaseOutput90Record, IOutput90Handler
  {
    /// <summary>
    /// Holds exactly three slots because Read fills indices 0 to 2. Assigning a shorter array
    /// through AlignmentOutputBlock makes Read throw IndexOutOfRangeException.
    /// </summary>
    private AlignmentOutput[] alignmentOutput = new AlignmentOutput[3];

    private Currency alignmentFlatRate;
    private Currency upholsertyWork;
    private Currency alignmentFixedLabour;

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
        return 1;
      }
    }


    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      // Takes the price decimal count from configuration, with 2 as the fallback argument. Every
      // money field in this record is parsed with it.
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      AlignmentFlatRate = (Currency)ParseSignedNumber(data.Substring(18, 10), currencyDecimalPalces);
      UpholsertyWork = (Currency)ParseSignedNumber(data.Substring(28, 10), currencyDecimalPalces);

      // Groups start at 38, 62 and 86, each 24 characters after the last, and the fixed labour
      // field follows at 110.
      AlignmentOutputBlock[0] = ReadAlignmentOutput(data.Substring(38, 24), currencyDecimalPalces);
      AlignmentOutputBlock[1] = ReadAlignmentOutput(data.Substring(62, 24), currencyDecimalPalces);
      AlignmentOutputBlock[2] = ReadAlignmentOutput(data.Substring(86, 24), currencyDecimalPalces);

      AlignmentFixedLabour = (Currency)ParseSignedNumber(data.Substring(110, 10), currencyDecimalPalces);
    }

    /// <summary>
    /// Splits a 24-character group into 8 characters of work units, 6 of hours and 10 of amount.
    /// The int casts truncate toward zero, so a parsed 7.5 becomes 7.
    /// </summary>
    private static AlignmentOutput ReadAlignmentOutput(string subData, int currencyDecimalPalces)
    {
      AlignmentOutput output = new AlignmentOutput();

      output.AlignmentWU = (int)ParseSignedNumber(subData.Substring(0, 8), 1);
      output.AlignmentHours = (int)ParseSignedNumber(subData.Substring(8, 6), 1);
      output.AlignmentAmount = (Currency)ParseSignedNumber(subData.Substring(14, 10), currencyDecimalPalces);

      return output;
    }

    public string[] Write()
    {
      throw new Exception("The method or operation is not implemented.");
    }

    public void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment)
    {
      // Only the upholstery and flat-rate alignment amounts reach the calculation, and the
      // direction argument does not change what is copied. The flat rate lands in MeasuringAmt.
      Calculation calc = BaseOutput90Record.GetOrCreateCalculation(assessment);

      GeneralCosts generalCosts = calc.GeneralCosts;
      generalCosts.UpholsteryAmt = upholsertyWork;
      generalCosts.MeasuringAmt = alignmentFlatRate;
    }

    public BaseOutput90Record HandlerInstance
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this;
      }
    }

    internal AlignmentOutput[] AlignmentOutputBlock
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.alignmentOutput;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.alignmentOutput = value;
      }
    }

    internal Currency AlignmentFlatRate
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.alignmentFlatRate;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.alignmentFlatRate = value;
      }
    }

    internal Currency UpholsertyWork
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.upholsertyWork;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.upholsertyWork = value;
      }
    }

    internal Currency AlignmentFixedLabour
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.alignmentFixedLabour;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.alignmentFixedLabour = value;
      }
    }

    internal class AlignmentOutput
    {
      public int AlignmentWU;
      public int AlignmentHours;
      public Currency AlignmentAmount;
    }
  }
}
