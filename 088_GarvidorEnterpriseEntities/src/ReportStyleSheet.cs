/*
 * Stores a style sheet as three strings: a description, a sheet code and the sheet text itself.
 * InitialiseAttributes registers the keys before ReportStyleSheetIsNull is built over Attributes.
 * All three properties read with as string, so a null or non-string stored value reads as null.
 * ReportDefinition reaches this entity through its ReportStyleSheet accessor, and this class has
 * no accessor back.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
  [PersistenceInfo("OBID", "REPCSS", "REPORTS_NET")]
	[Association("ReportStyleSheet", "ReportDefinition", 1, AggregationType.Component, false)]
  public class ReportStyleSheet : DocumentEntity
  {
    private ReportStyleSheetIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public ReportStyleSheetIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      AddAttributeInfo("Description"  , 255  , typeof(System.String) );
      AddAttributeInfo("SheetCode"    , 15   , typeof(System.String) );
      AddAttributeInfo("StyleSheet"   , 00   , typeof(System.String) );

    }
    public static class Attribute
    {
      public const string Description  = "Description";
      public const string SheetCode    = "SheetCode";
      public const string StyleSheet   = "StyleSheet";
    }

    public ReportStyleSheet()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new ReportStyleSheetIsNull(Attributes);
    }

    public string Description
    {
      get { return Attributes["Description"].Value as string; }
      set { Attributes["Description"].Value = value; }
    }
    public string SheetCode
    {
      get { return Attributes["SheetCode"].Value as string; }
      set { Attributes["SheetCode"].Value = value; }
    }
    /// <summary>
    /// This class stores and returns the sheet text unchanged and does not parse it.
    /// </summary>
    public string StyleSheet
    {
      get { return Attributes["StyleSheet"].Value as string; }
      set { Attributes["StyleSheet"].Value = value; }
    }
  }
}
