/*
 * Defines a repair line entity whose eighteen values live in the base entity's Attributes
 * collection under string keys rather than in fields, and which names TTSEstimate in its
 * class-level Association attribute. The constructor first registers every key with its type
 * through InitialiseAttributes, then wraps that same collection in a RepairLineIsNull object. Each
 * typed property then reads and writes Attributes by key. The key strings in the registration, the
 * Attribute constants and the property indexers must therefore stay identical. No association
 * declared on this class has an accessor here.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "ATREPL", "LEGACY_NET")]
  [Association("RepairLine", "TTSEstimate", 1, AggregationType.Component, false)]
  public class RepairLine : DocumentEntity
  {
    /// <summary>
    /// Assigned once in the constructor over the same Attributes collection and not reassigned
    /// anywhere in this class, so IsNull always returns that one instance.
    /// </summary>
    private RepairLineIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RepairLineIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    /// <summary>
    /// Registers each attribute key with a number and a CLR type. In this class only the string
    /// attributes carry a nonzero number. Literals written as 07 or 00 are ordinary decimal
    /// integers in C#, which has no octal literals, so they equal 7 and 0.
    /// </summary>
    private void InitialiseAttributes()
    {

      AddAttributeInfo("BettermentAmount"   , 07   , typeof(System.String)    );
      AddAttributeInfo("BettermentPercent"  , 00   , typeof(System.Double)    );
      AddAttributeInfo("DataSource"         , 00   , typeof(DataSourceEnum)   );
      AddAttributeInfo("Description"        , 80   , typeof(System.String)    );
      AddAttributeInfo("MethodOperation"    , 1024 , typeof(System.String)    );
      AddAttributeInfo("OpinionAmount"      , 00   , typeof(System.Double)    );
      AddAttributeInfo("OpinionCorprot"     , 00   , typeof(System.Double)    );
      AddAttributeInfo("OpinionFlags"       , 00   , typeof(OpinionFlagsEnum) );
      AddAttributeInfo("OpinionMET"         , 00   , typeof(System.Double)    );
      AddAttributeInfo("OpinionPaint"       , 00   , typeof(System.Double)    );
      AddAttributeInfo("OpinionPanel"       , 00   , typeof(System.Double)    );
      AddAttributeInfo("OpinionPanelSize"   , 00   , typeof(System.Double)    );
      AddAttributeInfo("ParentReference"    , 10   , typeof(System.String)    );
      AddAttributeInfo("PartManufacturer"   , 00   , typeof(Int32)            );
      AddAttributeInfo("PartNumber"         , 35   , typeof(System.String)    );
      AddAttributeInfo("Quantity"           , 00   , typeof(Int32)            );
      AddAttributeInfo("Reference"          , 10   , typeof(System.String)    );
      AddAttributeInfo("RepairAction"       , 00   , typeof(RepairActionEnum) );

    }
    /// <summary>
    /// Key names for callers that address Attributes by string. Each constant must match the key
    /// registered in InitialiseAttributes exactly, including the spellings OpinionCorprot and
    /// OpinionMET as they stand, because the properties below index by the same literals.
    /// </summary>
    public static class Attribute
    {
      public const string BettermentAmount   = "BettermentAmount";
      public const string BettermentPercent  = "BettermentPercent";
      public const string DataSource         = "DataSource";
      public const string Description        = "Description";
      public const string MethodOperation    = "MethodOperation";
      public const string OpinionAmount      = "OpinionAmount";
      public const string OpinionCorprot     = "OpinionCorprot";
      public const string OpinionFlags       = "OpinionFlags";
      public const string OpinionMET         = "OpinionMET";
      public const string OpinionPaint       = "OpinionPaint";
      public const string OpinionPanel       = "OpinionPanel";
      public const string OpinionPanelSize   = "OpinionPanelSize";
      public const string ParentReference    = "ParentReference";
      public const string PartManufacturer   = "PartManufacturer";
      public const string PartNumber         = "PartNumber";
      public const string Quantity           = "Quantity";
      public const string Reference          = "Reference";
      public const string RepairAction       = "RepairAction";
    }

    public RepairLine()
      : base()
    {
      // Runs before the IsNull wrapper is created, so every key is already registered when
      // RepairLineIsNull receives the Attributes collection.
      InitialiseAttributes();
      m_IsNull = new RepairLineIsNull(Attributes);
    }

    /// <summary>
    /// String properties read with as, so a null or non-string stored value comes back as null
    /// instead of throwing.
    /// </summary>
    public string BettermentAmount 
    { 
      get { return Attributes["BettermentAmount"].Value as string; }       
      set { Attributes["BettermentAmount"].Value = value; }      
    }
    /// <summary>
    /// Numeric and enum properties unbox the stored object directly. A null value throws
    /// NullReferenceException, and a boxed value of another type throws InvalidCastException; for
    /// example, a boxed Int32 under this double key does not convert to 5.0.
    /// </summary>
    public double BettermentPercent 
    {
      get { return (double)Attributes["BettermentPercent"].Value; }       
      set { Attributes["BettermentPercent"].Value = value; }      
    }
    public DataSourceEnum DataSource 
    {
      get { return (DataSourceEnum)Attributes["DataSource"].Value; }       
      set { Attributes["DataSource"].Value = value; }      
    }
    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }
    public string MethodOperation
    {
      get { return Attributes["MethodOperation"].Value as string; }
      set { Attributes["MethodOperation"].Value = value; }
    }
    public double OpinionAmount 
    {
      get { return (double)Attributes["OpinionAmount"].Value; }       
      set { Attributes["OpinionAmount"].Value = value; }      
    }
    public double OpinionCorprot 
    {
      get { return (double)Attributes["OpinionCorprot"].Value; }       
      set { Attributes["OpinionCorprot"].Value = value; }      
    }
    public OpinionFlagsEnum OpinionFlags 
    {
      get { return (OpinionFlagsEnum)Attributes["OpinionFlags"].Value; }       
      set { Attributes["OpinionFlags"].Value = value; }      
    }
    public double OpinionMET 
    {
      get { return (double)Attributes["OpinionMET"].Value; }       
      set { Attributes["OpinionMET"].Value = value; }      
    }
    public double OpinionPaint 
    {
      get { return (double)Attributes["OpinionPaint"].Value; }       
      set { Attributes["OpinionPaint"].Value = value; }      
    }
    public double OpinionPanel 
    {
      get { return (double)Attributes["OpinionPanel"].Value; }       
      set { Attributes["OpinionPanel"].Value = value; }      
    }
    public double OpinionPanelSize 
    {
      get { return (double)Attributes["OpinionPanelSize"].Value; }       
      set { Attributes["OpinionPanelSize"].Value = value; }      
    }
    public string ParentReference
    {
      get { return Attributes["ParentReference"].Value as string; }
      set { Attributes["ParentReference"].Value = value; }
    }
    /// <summary>
    /// Registered as Int32 above. The int cast accepts only a boxed Int32, so a boxed long or short
    /// stored under this key throws on read.
    /// </summary>
    public int PartManufacturer 
    {
      get { return (int)Attributes["PartManufacturer"].Value; }       
      set { Attributes["PartManufacturer"].Value = value; }      
    }
    public string PartNumber
    {
      get { return Attributes["PartNumber"].Value as string; }
      set { Attributes["PartNumber"].Value = value; }
    }
    /// <summary>
    /// This property does no range check of its own, so zero or negative quantities pass through
    /// the setter as given.
    /// </summary>
    public int Quantity 
    {
      get { return (int)Attributes["Quantity"].Value; }       
      set { Attributes["Quantity"].Value = value; }      
    }
    public string Reference
    {
      get { return Attributes["Reference"].Value as string; }
      set { Attributes["Reference"].Value = value; }
    }
    public RepairActionEnum RepairAction 
    {
      get { return (RepairActionEnum)Attributes["RepairAction"].Value; }       
      set { Attributes["RepairAction"].Value = value; }      
    }
  }
}
