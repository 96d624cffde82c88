namespace Garvidor.Enterprise.Mappers
{
  using Garvidor.Common.BaseEntities;
  using Garvidor.Common.Configuration;
  using Garvidor.Enterprise.Entities;
  using System;

  internal class K270_02_UnderbodySealant : BaseOutput90Record, IOutput90Handler
  {
    /// <summary>
    /// Holds three slots for indices 0 to 2 filled by Read. Replacing it through UnderbodySealant
    /// with a shorter array makes Read throw IndexOutOfRangeException.
    /// </summary>
    private UnderbodySealantBlock[] underbodySealant = new UnderbodySealantBlock[3];

    private int timeBasis;
    private Currency fixedLabour;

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
        return 2;
      }
    }


    public void Read(string data)
    {
      int currencyDecimalPalces = 2;
      currencyDecimalPalces = ConfigManager.Get("NumberOfPriceDecimalPlaces", 2);

      // int.Parse with default style accepts digits with optional surrounding whitespace and sign,
      // so " 100" gives 100. Four blanks throw FormatException rather than yielding zero.
      timeBasis = int.Parse(data.Substring(18, 4));

      // Groups start at 22, 54 and 86, each 32 wide, and end at 117. Fixed labour occupies
      // 118–127.
      underbodySealant[0] = ReadSealantBlock(data.Substring(22, 32), currencyDecimalPalces);
      underbodySealant[1] = ReadSealantBlock(data.Substring(54, 32), currencyDecimalPalces);
      underbodySealant[2] = ReadSealantBlock(data.Substring(86, 32), currencyDecimalPalces);

      fixedLabour = (Currency)ParseSignedNumber(data.Substring(118, 10), currencyDecimalPalces);
    }

    /// <summary>
    /// A group is 10 characters of rate, 6 of work units, 6 of hours and 10 of amount, 32 in total.
    /// The int casts truncate toward zero.
    /// </summary>
    private static UnderbodySealantBlock ReadSealantBlock(string subdata, int currencyDecimalPlaces)
    {
      UnderbodySealantBlock block = new UnderbodySealantBlock();

      block.LabourRate = (Currency)ParseSignedNumber(subdata.Substring(0, 10), currencyDecimalPlaces);
      block.WorkUnits = (int)ParseSignedNumber(subdata.Substring(10, 6), 1);
      block.Hours = (int)ParseSignedNumber(subdata.Substring(16, 6), 1);
      block.Amount = (Currency)ParseSignedNumber(subdata.Substring(22, 10), currencyDecimalPlaces);

      return block;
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

    internal UnderbodySealantBlock[] UnderbodySealant
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.underbodySealant;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.underbodySealant = value;
      }
    }

    internal int TimeBasis
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.timeBasis;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.timeBasis = value;
      }
    }

    internal Currency FixedLabour
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return this.fixedLabour;
      }
      [System.Diagnostics.DebuggerStepThrough]
      set
      {
        this.fixedLabour = value;
      }
    }

    internal class UnderbodySealantBlock
    {
      public Currency LabourRate;
      public int WorkUnits;
      public int Hours;
      public Currency Amount;
    }
  }
}
