/*
 * Holds the header of a message tied to an assessment: addressing text, the message type and
 * status, and the created, modified, sent and received timestamps. It is declared under the
 * MailHeader role against Assessment. It links to one MailAssessorResponse and one
 * MailInstructions, each read as a single object. Both role properties are read-only, so attaching
 * either goes through the Associated collection rather than a setter. Storage follows the same
 * named-attribute scheme as the other entities, with keys that must match the Attribute constants.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "MAIHED")]
  [Versioned()]
  [Association("MailHeader", "Assessment", 1, AggregationType.None, false)]
  [Association("MailAssessorResponse", "MailAssessorResponse", 1, AggregationType.None, true)]
  [Association("MailInstructions", "MailInstructions", 1, AggregationType.None, true)]
  public class MailHeader : DocumentEntity
  {
    #region IsNull

    private MailHeaderIsNull m_IsNull;

    public MailHeaderIsNull IsNull
    {
      get { return m_IsNull; }
    }

    #endregion

    private void InitialiseAttributes()
    {
      // Attention and Subject are registered with 35 and the two NetworkSendCopy entries with 8.
      // Only the String attributes carry a nonzero number.
      AddAttributeInfo("Attention", 35, typeof(String));
      AddAttributeInfo("Created", 0, typeof(DateTime));
      AddAttributeInfo("MessageType", 0, typeof(MailMessageTypeEnum));
      AddAttributeInfo("Modified", 0, typeof(DateTime));
      AddAttributeInfo("NetworkSendCopy01", 8, typeof(String));
      AddAttributeInfo("NetworkSendCopy02", 8, typeof(String));
      AddAttributeInfo("Received", 0, typeof(DateTime));
      AddAttributeInfo("SentDate", 0, typeof(DateTime));
      AddAttributeInfo("Status", 0, typeof(MailStatusEnum));
      AddAttributeInfo("Subject", 35, typeof(String));
    }

    public MailHeader()
    {
      InitialiseAttributes();
      m_IsNull = new MailHeaderIsNull(Attributes);
    }

    public String Attention
    {
      get { return Attributes["Attention"].Value as String; }
      set { Attributes["Attention"].Value = value; }
    }

    public DateTime Created
    {
      // Created, Modified, Received and SentDate are all unboxed as DateTime, so each getter
      // throws NullReferenceException while its slot is null. Read them only after a date has been
      // stored.
      get { return (DateTime)Attributes["Created"].Value; }
      set { Attributes["Created"].Value = value; }
    }

    public MailMessageTypeEnum MessageType
    {
      get { return (MailMessageTypeEnum)Attributes["MessageType"].Value; }
      set { Attributes["MessageType"].Value = value; }
    }

    public DateTime Modified
    {
      get { return (DateTime)Attributes["Modified"].Value; }
      set { Attributes["Modified"].Value = value; }
    }

    public String NetworkSendCopy01
    {
      get { return Attributes["NetworkSendCopy01"].Value as String; }
      set { Attributes["NetworkSendCopy01"].Value = value; }
    }

    public String NetworkSendCopy02
    {
      get { return Attributes["NetworkSendCopy02"].Value as String; }
      set { Attributes["NetworkSendCopy02"].Value = value; }
    }

    public DateTime Received
    {
      get { return (DateTime)Attributes["Received"].Value; }
      set { Attributes["Received"].Value = value; }
    }

    public DateTime SentDate
    {
      get { return (DateTime)Attributes["SentDate"].Value; }
      set { Attributes["SentDate"].Value = value; }
    }

    public MailStatusEnum Status
    {
      get { return (MailStatusEnum)Attributes["Status"].Value; }
      set { Attributes["Status"].Value = value; }
    }

    public String Subject
    {
      get { return Attributes["Subject"].Value as String; }
      set { Attributes["Subject"].Value = value; }
    }

    public MailAssessorResponse MailAssessorResponse
    {
      // Reads through AsObject rather than AsList, matching the 1 in the class-level declaration
      // for this role. The cast throws InvalidCastException if the associated object is of another
      // type.
      get { return (MailAssessorResponse)Associated["MailAssessorResponse"].AsObject; }
    }

    public MailInstructions MailInstructions
    {
      get { return (MailInstructions)Associated["MailInstructions"].AsObject; }
    }

    #region Attribute names
    public static class Attribute 
    {
      public const String Attention = "Attention";
      public const String Created = "Created";
      public const String MessageType = "MessageType";
      public const String Modified = "Modified";
      public const String NetworkSendCopy01 = "NetworkSendCopy01";
      public const String NetworkSendCopy02 = "NetworkSendCopy02";
      public const String Received = "Received";
      public const String SentDate = "SentDate";
      public const String Status = "Status";
      public const String Subject = "Subject";
    }
    #endregion
    #region Role names
    public static class Association 
    {
      public const String MailAssessorResponse = "MailAssessorResponse";
      public const String MailInstructions = "MailInstructions";
    }
    #endregion
  }
}
