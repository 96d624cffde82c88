/*
 * Stores a report's HTML template and its title as two string attributes, and names CompanyReport
 * in its class-level Association attribute. The constructor registers both keys before wrapping
 * Attributes in ReportIsNull. Both properties read with as string, so a null or non-string stored
 * value reads as null rather than throwing.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "REPORT", "REPORTS_NET")]
  [Association("Report", "CompanyReport", 1, AggregationType.Component, false)]
  public class Report : DocumentEntity
  {
    private ReportIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public ReportIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      // HTMLTemplate is registered with 00, which is decimal 0, while ReportTitle gets 40. Both
      // keys must match the constants and the indexers below.
      AddAttributeInfo("HTMLTemplate"   , 00   , typeof(System.String)    );
      AddAttributeInfo("ReportTitle"    , 40   , typeof(System.String)    );

    }
    public static class Attribute
    {
      public const string HTMLTemplate   = "HTMLTemplate";
      public const string ReportTitle    = "ReportTitle";
    }

    public Report()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new ReportIsNull(Attributes);
    }

    public string HTMLTemplate
    {
      get { return Attributes["HTMLTemplate"].Value as string; }
      set { Attributes["HTMLTemplate"].Value = value; }
    }
    public string ReportTitle
    {
      get { return Attributes["ReportTitle"].Value as string; }
      set { Attributes["ReportTitle"].Value = value; }
    }
  }
}
