/*
 * Holds header data for stored report output: an assessment key, comments, creation and deletion
 * dates, an original file name and a sequence number, with its ReportContent items as a list.
 * Scalars are registered in InitialiseAttributes before the ReportHeaderIsNull wrapper is created
 * over Attributes, and they are read by key. The content list comes from the base Associated
 * collection and has no setter, so callers change the items on the list it returns.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RPTHDR", "Reports_NET")]
  [Association("ReportContent", "ReportContent", 0, AggregationType.Aggregation, true)]
  public class ReportHeader : DocumentEntity
  {
    private ReportHeaderIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public ReportHeaderIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      // Assessment_FK is a plain Guid attribute, not a declared association. Only the key value is
      // held, and no assessment object is reachable from this class.
      AddAttributeInfo("Assessment_FK"    , 00   , typeof(System.Guid)      );
      AddAttributeInfo("Comments"         , 1024 , typeof(System.String)    );
      AddAttributeInfo("CreationDate"     , 00   , typeof(System.DateTime)  );
      // DeletionDate is an ordinary DateTime attribute; this class neither filters on it nor acts
      // on it.
      AddAttributeInfo("DeletionDate"     , 00   , typeof(System.DateTime)  );
      AddAttributeInfo("OriginalFilename" , 512  , typeof(System.String)    );
      AddAttributeInfo("SequenceNumber"   , 00   , typeof(System.Int32)     );
    }
    public static class Association
    {
      public const string ReportContent = "ReportContent";
    }
    public static class Attribute
    {
      public const string Assessment_FK    = "Assessment_FK";
      public const string Comments         = "Comments";
      public const string CreationDate     = "CreationDate";
      public const string DeletionDate     = "DeletionDate";
      public const string OriginalFilename = "OriginalFilename";
      public const string SequenceNumber   = "SequenceNumber";
    }

    public ReportHeader()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new ReportHeaderIsNull(Attributes);
    }

    public System.Guid Assessment_FK
    {
      get { return (System.Guid)Attributes["Assessment_FK"].Value; }
      set { Attributes["Assessment_FK"].Value = value; }
    }
    public string Comments
    {
      get { return Attributes["Comments"].Value as string; }
      set { Attributes["Comments"].Value = value; }
    }
    public System.DateTime CreationDate
    {
      get { return (System.DateTime)Attributes["CreationDate"].Value; }
      set { Attributes["CreationDate"].Value = value; }
    }
    /// <summary>
    /// Reading DeletionDate unboxes directly. When no date has been stored as a DateTime, for
    /// example when the value is null, the getter throws instead of returning a default date.
    /// </summary>
    public System.DateTime DeletionDate
    {
      get { return (System.DateTime)Attributes["DeletionDate"].Value; }
      set { Attributes["DeletionDate"].Value = value; }
    }
    public string OriginalFilename
    {
      get { return Attributes["OriginalFilename"].Value as string; }
      set { Attributes["OriginalFilename"].Value = value; }
    }
    public int SequenceNumber
    {
      get { return (int)Attributes["SequenceNumber"].Value; }
      set { Attributes["SequenceNumber"].Value = value; }
    }


    /// <summary>
    /// The cast to EntityList&lt;ReportContent&gt; throws InvalidCastException if the association
    /// holds another list type.
    /// </summary>
    public EntityList<ReportContent> ReportContent 
    { 
      get 
      { 
        return (EntityList<ReportContent>)Associated["ReportContent"].AsList; 
      } 
    }		
	}
}
