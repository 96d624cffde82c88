/*
 * Holds stored report content: a creation date, the content data as a string and a report type.
 * ReportHeader exposes these as a list. The constructor registers the three keys before building
 * ReportContentIsNull over Attributes, and each property indexes Attributes by the same key
 * string. The class-level Association attribute names ReportHeader but has no accessor here.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RPTCNT", "Reports_NET")]
  [Association("ReportContent", "ReportHeader", 1, AggregationType.Aggregation, false)]
  public class ReportContent : DocumentEntity
  {
    private ReportContentIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public ReportContentIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      AddAttributeInfo("CreationDate"   , 00   , typeof(System.DateTime)  );
      AddAttributeInfo("Data"           , 00   , typeof(System.String)    );
      // Uses the same ReportTypeEnum as ReportDefinition.ReportType.
      AddAttributeInfo("ReportType"     , 00   , typeof(ReportTypeEnum)   );

    }
    public static class Attribute
    {
      public const string CreationDate   = "CreationDate";
      public const string Data           = "Data";
      public const string ReportType     = "ReportType";
    }

    public ReportContent()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new ReportContentIsNull(Attributes);
    }

    /// <summary>
    /// CreationDate unboxes directly, so a null stored value throws NullReferenceException on read.
    /// Data, read with as, returns null in the same situation instead.
    /// </summary>
    public System.DateTime CreationDate
    {
      get { return (System.DateTime)Attributes["CreationDate"].Value; }
      set { Attributes["CreationDate"].Value = value; }
    }
    public string Data
    {
      get { return Attributes["Data"].Value as string; }
      set { Attributes["Data"].Value = value; }
    }
    /// <summary>
    /// The enum cast is an unboxing conversion too, so a null stored value throws here as well.
    /// </summary>
    public ReportTypeEnum ReportType
    {
      get { return (ReportTypeEnum)Attributes["ReportType"].Value; }
      set { Attributes["ReportType"].Value = value; }
    }
  }
}
