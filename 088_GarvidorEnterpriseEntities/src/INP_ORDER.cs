using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  ///<summary>
  ///A class representing the INP_ORDER entity.<para>The line of business associated with the Client
  ///database provides tools to manage a parts database. A  database used early in the estimation
  ///process contains information of prospective parts to be used. Parts, labor, and recycled parts
  ///can be managed in the database. In addition, a claim database can contain all of the claims
  ///information regarding orders that are being processed. These orders can include information on
  ///the supplier, the associated parts or services, shipping information, as well as all fees
  ///associated with the purchases.
  ///</para></summary>
  [PersistenceInfo("OBID", "INPORD", "Inpart")]
  [Serializable]
  [AssociationAttribute("EventType", "EventType", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("INP_VEHICLE", "INP_VEHICLE", 1, AggregationType.Composite, true)]
  [AssociationAttribute("INP_SUPPLIER", "INP_SUPPLIER", 0, AggregationType.Composite, true)]
  [AssociationAttribute("WFStatus", "WFStatus", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("INP_BODYSHOP", "INP_BODYSHOP", 1, AggregationType.Composite, true)]
  [AssociationAttribute("INP_ORDER", "RecyOrderTran", 1, AggregationType.Aggregate, false)]
  [AssociationAttribute("INP_ORDER", "RecyOrderEvents", 1, AggregationType.Aggregate, false)]
  [AssociationAttribute("InpartProcessLog", "InpartProcessLog", 1, AggregationType.Composite, true)]
  [AssociationAttribute("INP_SINISTER", "INP_SINISTER", 1, AggregationType.Composite, true)]
  [AssociationAttribute("Assessment", "Assessment", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("AECOMP", "AeeCompanyOptions", 1, AggregationType.Aggregate, true)]
  public class INP_ORDER : DocumentEntity
  {
    private INP_ORDERIsNull m_IsNull;
    public INP_ORDERIsNull IsNull
    {
      get { return m_IsNull; }
    }
    /// Attribute Setup 
    private void InitialiseAttributes()
    {
      this.AddAttributeInfo("Claim", 10, typeof(int ));
      this.AddAttributeInfo("IdCompany", 0, typeof(int ));
      this.AddAttributeInfo("IdQuotationStatus", 0, typeof(int ));
      this.AddAttributeInfo("OrderNumber", 10, typeof(int ));
      this.AddAttributeInfo("QuoteNumber", 0, typeof(int ));
      this.AddAttributeInfo("Status", 0, typeof(AsyncProcStateEnum));
      this.AddAttributeInfo("Wan", 20, typeof(string ));
    }

    /// <summary>
    /// A constructor returning an instance of INP_ORDER with default property values assigned.
    /// </summary>
    public INP_ORDER()
    {
      this.InitialiseAttributes();
      m_IsNull = new INP_ORDERIsNull(this.Attributes);
    }
    /// <summary>
    /// Gets or sets the Claim.<para>The associated cliam number for an estimate or a silver claim number
    /// following the same logic</para>
    /// </summary>
    public int Claim
    {
      get { return (int)this.Attributes["Claim"].Value; }
      set { this.Attributes["Claim"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the IdCompany.<para>The IdCompany indicates the number of the company that will
    /// recycle the part and will receive the shopping.</para>
    /// </summary>
    public int IdCompany
    {
      get { return (int)this.Attributes["IdCompany"].Value; }
      set { this.Attributes["IdCompany"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the IdQuotationStatus.<para>Indicates the state of the negotiation for the quote:
    /// 0.- INIT  1.- REQUESTED  2.- ? .- N/A</para>
    /// </summary>
    public int IdQuotationStatus
    {
      get { return (int)this.Attributes["IdQuotationStatus"].Value; }
      set { this.Attributes["IdQuotationStatus"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the OrderNumber.<para>The OrderNumber column indicates the order number. These
    /// numbers are sequential from 1 to 9, 999, 999 (7 decimal positions) with 999, 999 reserved for
    /// the Assignment Sheet. An order number is assigned to every order in the Parts database.</para>
    /// </summary>
    public int OrderNumber
    {
      get { return (int)this.Attributes["OrderNumber"].Value; }
      set { this.Attributes["OrderNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the QuoteNumber.<para>Indicates the number of the quoting process.</para>
    /// </summary>
    public int QuoteNumber
    {
      get { return (int)this.Attributes["QuoteNumber"].Value; }
      set { this.Attributes["QuoteNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Status.<para>Indicator used to determine if data result of an asynchronous call is
    /// ready or in progress</para>
    /// </summary>
    public AsyncProcStateEnum Status
    {
      get { return (AsyncProcStateEnum)this.Attributes["Status"].Value; }
      set { this.Attributes["Status"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Wan.<para>Web assign number.</para>
    /// </summary>
    public string Wan
    {
      get { return this.Attributes["Wan"].Value as string; }
      set { this.Attributes["Wan"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the EventType.<para>Event Type object to access the related EventType Information</para>
    /// </summary>
    public EventType EventType
    {
      get { return (EventType)this.Associated["EventType"].AsObject; }
      set { this.Associated["EventType"].AsList.Replace(value); }
    }
    /// <summary>
    /// Returns the associated INP_VEHICLE object.<para>INP_VEHICLE Object.</para>
    /// </summary>
    public INP_VEHICLE INP_VEHICLE
    {
      get { return (INP_VEHICLE)this.Associated["INP_VEHICLE"].AsObject; }
    }
    /// <summary>
    /// The associated INP_SUPPLIER collection.<para>This object contains a list of suplliers to get
    /// parts</para>
    /// </summary>
    public EntityList<INP_SUPPLIER> INP_SUPPLIER
    {
      get { return (EntityList<INP_SUPPLIER>)this.Associated["INP_SUPPLIER"].AsList; }
    }
    /// <summary>
    /// Gets or sets the WFStatus.<para>Main key for the workflow status</para>
    /// </summary>
    public WFStatus WFStatus
    {
      get { return (WFStatus)this.Associated["WFStatus"].AsObject; }
      set { this.Associated["WFStatus"].AsList.Replace(value); }
    }
    /// <summary>
    /// Returns the associated INP_BODYSHOP object.<para>INP_BODYSHOP Object.</para>
    /// </summary>
    public INP_BODYSHOP INP_BODYSHOP
    {
      get { return (INP_BODYSHOP)this.Associated["INP_BODYSHOP"].AsObject; }
    }
    /// <summary>
    /// Returns the associated InpartProcessLog object.<para>INP_PRCLOG Object</para>
    /// </summary>
    public InpartProcessLog InpartProcessLog
    {
      get { return (InpartProcessLog)this.Associated["InpartProcessLog"].AsObject; }
    }
    /// <summary>
    /// Returns the associated INP_SINISTER object.<para>INP_SINISTER Object.</para>
    /// </summary>
    public INP_SINISTER INP_SINISTER
    {
      get { return (INP_SINISTER)this.Associated["INP_SINISTER"].AsObject; }
    }
    /// <summary>
    /// Gets or sets the Assessment.<para>Assessment Object Key</para>
    /// </summary>
    public Assessment Assessment
    {
      get { return (Assessment)this.Associated["Assessment"].AsObject; }
      set { this.Associated["Assessment"].AsList.Replace(value); }
    }
    /// <summary>
    /// Gets or sets the AECOMP.<para>AECOMP Object</para>
    /// </summary>
    public AeeCompanyOptions AECOMP
    {
      get { return (AeeCompanyOptions)this.Associated["AECOMP"].AsObject; }
      set { this.Associated["AECOMP"].AsList.Replace(value); }
    }

    #region Attribute and Association name declarations

    /// <summary>
    /// Contains the association names of the INP_ORDER class
    /// </summary>
    public static class Association
    {
      public const string EventType = "EventType";
      public const string INP_VEHICLE = "INP_VEHICLE";
      public const string INP_SUPPLIER = "INP_SUPPLIER";
      public const string WFStatus = "WFStatus";
      public const string INP_BODYSHOP = "INP_BODYSHOP";
      public const string InpartProcessLog = "InpartProcessLog";
      public const string INP_SINISTER = "INP_SINISTER";
      public const string Assessment = "Assessment";
      public const string AECOMP = "AECOMP";
    }

    /// <summary>
    /// Attributes of the INP_ORDER class
    /// </summary>
    public static class Attribute
    {
      public const string Claim = "Claim";
      public const string IdCompany = "IdCompany";
      public const string IdQuotationStatus = "IdQuotationStatus";
      public const string OrderNumber = "OrderNumber";
      public const string QuoteNumber = "QuoteNumber";
      public const string Status = "Status";
      public const string Wan = "Wan";
    }
    #endregion Attribute and Association name declarations

  }
}
