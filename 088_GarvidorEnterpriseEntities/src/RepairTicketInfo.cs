/*
 * Holds per-ticket part details: assignment, payment and send flags, two guide numbers, a part
 * type, a send date, a Guid key and a WAN string, plus one associated PartSupplier.
 * InitialiseAttributes registers the keys before the RepairTicketInfoIsNull wrapper is built over
 * Attributes, and every scalar property reads and writes Attributes by the same key string.
 * PartSupplier goes through the base Associated collection instead. Its getter reads the entry as
 * a single object, and its setter writes through the entry's list form.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
  [Serializable]
  [PersistenceInfo("OBID", "RPTCIN", "DSL_NET")]
  [Association("PartSupplier", "PartSupplier", 1, AggregationType.Component, true)]
  public class RepairTicketInfo : DocumentEntity
  {
    private RepairTicketInfoIsNull m_IsNull;

    /// <summary>
    /// Encapsulates all the information about IsNull states for all the attributes.
    /// </summary>
    public RepairTicketInfoIsNull IsNull
    {
      get
      {
        return m_IsNull;
      }
    }
    private void InitialiseAttributes()
    {

      // These keys, including Asigned and InpartGuidNumber as spelled, must match the Attribute
      // constants and the property indexers below character for character.
      AddAttributeInfo("Asigned", 0, typeof(System.Boolean));
      AddAttributeInfo("GuideNumber", 0, typeof(System.Int32));
      AddAttributeInfo("InpartGuidNumber", 100, typeof(System.String));
      AddAttributeInfo("Paid", 0, typeof(System.Boolean));
      AddAttributeInfo("PartType", 0, typeof(PartTypeEnum));
      AddAttributeInfo("SendDate", 0, typeof(System.DateTime));
      AddAttributeInfo("SendToInpart", 0, typeof(System.Boolean));
      AddAttributeInfo("TValidPartKey", 0, typeof(System.Guid));
      AddAttributeInfo("WAN", 20, typeof(System.String));

    }
    /// <summary>
    /// Names the one association that has an accessor on this class; it matches the first argument
    /// of the class-level Association attribute.
    /// </summary>
    public static class Association
    {
      public const string PartSupplier = "PartSupplier";
    }
    public static class Attribute
    {
      public const string Asigned = "Asigned";
      public const string GuideNumber = "GuideNumber";
      public const string InpartGuidNumber = "InpartGuidNumber";
      public const string Paid = "Paid";
      public const string PartType = "PartType";
      public const string SendDate = "SendDate";
      public const string SendToInpart = "SendToInpart";
      public const string TValidPartKey = "TValidPartKey";
      public const string WAN = "WAN";
    }

    public RepairTicketInfo()
      : base()
    {
      InitialiseAttributes();
      m_IsNull = new RepairTicketInfoIsNull(Attributes);
    }

    public bool Asigned
    {
      // The bool, int, DateTime and Guid getters unbox directly. When the stored value is null
      // they throw NullReferenceException rather than returning false, 0, DateTime.MinValue or
      // Guid.Empty.
      get { return (bool)Attributes["Asigned"].Value; }
      set { Attributes["Asigned"].Value = value; }
    }
    public int GuideNumber
    {
      get { return (int)Attributes["GuideNumber"].Value; }
      set { Attributes["GuideNumber"].Value = value; }
    }
    public string InpartGuidNumber
    {
      get { return Attributes["InpartGuidNumber"].Value as string; }
      set { Attributes["InpartGuidNumber"].Value = value; }
    }
    public bool Paid
    {
      get { return (bool)Attributes["Paid"].Value; }
      set { Attributes["Paid"].Value = value; }
    }
    public PartTypeEnum PartType
    {
      get { return (PartTypeEnum)Attributes["PartType"].Value; }
      set { Attributes["PartType"].Value = value; }
    }
    public DateTime SendDate
    {
      get { return (DateTime)Attributes["SendDate"].Value; }
      set { Attributes["SendDate"].Value = value; }
    }
    public bool SendToInpart
    {
      get { return (bool)Attributes["SendToInpart"].Value; }
      set { Attributes["SendToInpart"].Value = value; }
    }
    public Guid TValidPartKey
    {
      get { return (System.Guid)Attributes["TValidPartKey"].Value; }
      set { Attributes["TValidPartKey"].Value = value; }
    }
    public string WAN
    {
      get { return Attributes["WAN"].Value as string; }
      set { Attributes["WAN"].Value = value; }
    }
    
    /// <summary>
    /// Casts the single associated object, so an entity of another type throws
    /// InvalidCastException, while a null object casts to null. The setter calls Replace on the
    /// list view of the same entry rather than assigning an object.
    /// </summary>
    public PartSupplier PartSupplier
    {
      get
      {
        return (PartSupplier)Associated["PartSupplier"].AsObject;
      }
      set
      {
        Associated["PartSupplier"].AsList.Replace(value);
      }
    }
  }
}
