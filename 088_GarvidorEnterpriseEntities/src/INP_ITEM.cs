using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  ///<summary>
  ///A class representing the INP_ITEM entity.<para>The line of business associated with the Client
  ///database provides tools to manage a parts database. A  database used early in the estimation
  ///process contains information of prospective parts to be used. Parts, labor, and recycled parts
  ///can be managed in the database. In addition, a claim database can contain all of the claims
  ///information regarding orders that are being processed. These orders can include information on
  ///the supplier, the associated parts or services, shipping information, as well as all fees
  ///associated with the purchases.
  ///</para></summary>
  [PersistenceInfo("OBID", "INPITE", "Inpart")]
  [Serializable]
  [AssociationAttribute("EventType", "EventType", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("INP_ITEM", "INP_SUPPLIER", 1, AggregationType.Composite, false)]
  [AssociationAttribute("InpItemType", "InpItemType", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("Buyer", "AeeBusRole", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("WFStatus", "WFStatus", 1, AggregationType.Aggregate, true)]
  [AssociationAttribute("INP_ITEM", "RecyItemEvents", 1, AggregationType.Aggregate, false)]
  [AssociationAttribute("INP_ITEM", "RecyItemTran", 1, AggregationType.Aggregate, false)]
  public class INP_ITEM : DocumentEntity
  {
    private INP_ITEMIsNull m_IsNull;
    public INP_ITEMIsNull IsNull
    {
      get { return m_IsNull; }
    }
    /// Attribute Setup 
    private void InitialiseAttributes()
    {
      this.AddAttributeInfo("CancelledBy", 30, typeof(string ));
      this.AddAttributeInfo("CancelledOrReturnDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("DeadlineDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Delivery_Date", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Delivery_Name", 30, typeof(string ));
      this.AddAttributeInfo("Description", 50, typeof(string ));
      this.AddAttributeInfo("EstimatedDateArrive", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("GeneratedOdrDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("IdNumber", 0, typeof(int ));
      this.AddAttributeInfo("IdStatus", 0, typeof(int ));
      this.AddAttributeInfo("IdStatusCompany", 0, typeof(int ));
      this.AddAttributeInfo("InvoiceDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("InvoiceNumber", 20, typeof(string ));
      this.AddAttributeInfo("LastUpdated", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("New", 0, typeof(bool ));
      this.AddAttributeInfo("PartNumber", 80, typeof(string ));
      this.AddAttributeInfo("PartserialNumber", 40, typeof(string ));
      this.AddAttributeInfo("Price", 0, typeof(double ));
      this.AddAttributeInfo("ProccessingDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("PurchaseDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Quantity", 0, typeof(int ));
      this.AddAttributeInfo("Received_Date", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Received_Name", 30, typeof(string ));
      this.AddAttributeInfo("SentDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("SGN", 20, typeof(string ));
      this.AddAttributeInfo("Status", 70, typeof(string ));
      this.AddAttributeInfo("StatusTypeDesc", 255, typeof(string ));
      this.AddAttributeInfo("SustitutePartNumber", 80, typeof(string ));
      this.AddAttributeInfo("TOT_CODE", 8, typeof(string ));
      this.AddAttributeInfo("TradeName", 100, typeof(string ));
      this.AddAttributeInfo("Type", 10, typeof(string ));
    }

    /// <summary>
    /// A constructor returning an instance of INP_ITEM with default property values assigned.
    /// </summary>
    public INP_ITEM()
    {
      this.InitialiseAttributes();
      m_IsNull = new INP_ITEMIsNull(this.Attributes);
    }
    /// <summary>
    /// Gets or sets the CancelledBy.<para>Indicates the name of the person Cancelling the transaction.
    /// This value is obtained as the value of the logged user for the session.</para>
    /// </summary>
    public string CancelledBy
    {
      get { return this.Attributes["CancelledBy"].Value as string; }
      set { this.Attributes["CancelledBy"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the CancelledOrReturnDate.<para>The CancelledOrReturnDate is filled out with the
    /// machine date when the event is cancelled or return are generated.</para>
    /// </summary>
    public System.DateTime CancelledOrReturnDate
    {
      get { return (System.DateTime)this.Attributes["CancelledOrReturnDate"].Value; }
      set { this.Attributes["CancelledOrReturnDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the DeadlineDate.<para>Contains the due date to finish all procedure relating the
    /// operation.</para>
    /// </summary>
    public System.DateTime DeadlineDate
    {
      get { return (System.DateTime)this.Attributes["DeadlineDate"].Value; }
      set { this.Attributes["DeadlineDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Delivery_Date.<para>Indicates the real date when the part is delivered.</para>
    /// </summary>
    public System.DateTime Delivery_Date
    {
      get { return (System.DateTime)this.Attributes["Delivery_Date"].Value; }
      set { this.Attributes["Delivery_Date"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Delivery_Name.<para>Indicates who receives the part.</para>
    /// </summary>
    public string Delivery_Name
    {
      get { return this.Attributes["Delivery_Name"].Value as string; }
      set { this.Attributes["Delivery_Name"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Description.<para>Contains the description of a certain attribute.</para>
    /// </summary>
    public string Description
    {
      get { return this.Attributes["Description"].Value as string; }
      set { this.Attributes["Description"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the EstimatedDateArrive.<para>The EstimatedDateArrive displays the system date
    /// removing one day to the confirmation date.</para>
    /// </summary>
    public System.DateTime EstimatedDateArrive
    {
      get { return (System.DateTime)this.Attributes["EstimatedDateArrive"].Value; }
      set { this.Attributes["EstimatedDateArrive"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the GeneratedOdrDate.<para>The GeneratedOdrDate field displays the order date when a
    /// recycle order is generated at the time of insurance shopping.</para>
    /// </summary>
    public System.DateTime GeneratedOdrDate
    {
      get { return (System.DateTime)this.Attributes["GeneratedOdrDate"].Value; }
      set { this.Attributes["GeneratedOdrDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the IdNumber.<para>A 32-bit signed integer value indicating the IdNumber of a data
    /// set. This value is used as the unique key for a set of records and is required. It can be
    /// configured to automatically increment one value higher than any existing value, or it can be
    /// entered manually and verified to be unique.</para>
    /// </summary>
    public int IdNumber
    {
      get { return (int)this.Attributes["IdNumber"].Value; }
      set { this.Attributes["IdNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the IdStatus.<para>Indicates the initial state of a transaction. If the state is that
    /// of inquiry then the transaction can be modified, otherwise it only can see the data.</para>
    /// </summary>
    public int IdStatus
    {
      get { return (int)this.Attributes["IdStatus"].Value; }
      set { this.Attributes["IdStatus"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the IdStatusCompany.<para>INP_CATSTA Primary Key.</para>
    /// </summary>
    public int IdStatusCompany
    {
      get { return (int)this.Attributes["IdStatusCompany"].Value; }
      set { this.Attributes["IdStatusCompany"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the InvoiceDate.<para>The InvoiceDate field contains the date when a given purchase
    /// invoice was generated by the Supplier.</para>
    /// </summary>
    public System.DateTime InvoiceDate
    {
      get { return (System.DateTime)this.Attributes["InvoiceDate"].Value; }
      set { this.Attributes["InvoiceDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the InvoiceNumber.<para>The Invoice Number contains the human-readable information.
    /// Contains the occur related items inside the company document.</para>
    /// </summary>
    public string InvoiceNumber
    {
      get { return this.Attributes["InvoiceNumber"].Value as string; }
      set { this.Attributes["InvoiceNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the LastUpdated.<para>The LastUpdated contains the date when a certain transaction was
    /// modified by an user.</para>
    /// </summary>
    public System.DateTime LastUpdated
    {
      get { return (System.DateTime)this.Attributes["LastUpdated"].Value; }
      set { this.Attributes["LastUpdated"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the New.<para>The New indicator determines whether an estimate is new or in
    /// progress. If the estimate is not new, any changes only affect the estimate file, not the
    /// Database. If an estimate is left in a transient status, associated recycled parts are made
    /// unavailable such that other estimators may not use the same parts. If an estimate is finished
    /// and the database updated, the estimate is tagged as New, which once again allows other
    /// estimators to access the associated recycled parts.</para>
    /// </summary>
    public bool New
    {
      get { return (bool)this.Attributes["New"].Value; }
      set { this.Attributes["New"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the PartNumber.<para>The PartNumber field holds the part number of a given part
    /// contained within an estimate or a Parts database. Part numbers must be sixteen characters or
    /// less. For smaller part numbers, simply fill in the Part Number with as many characters as
    /// needed and the rest of the field will automatically be filled.</para>
    /// </summary>
    public string PartNumber
    {
      get { return this.Attributes["PartNumber"].Value as string; }
      set { this.Attributes["PartNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the PartserialNumber.<para>Serial number of the recycled part.</para>
    /// </summary>
    public string PartserialNumber
    {
      get { return this.Attributes["PartserialNumber"].Value as string; }
      set { this.Attributes["PartserialNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Price.<para>Indicates the price of the part without the vat percent.</para>
    /// </summary>
    public double Price
    {
      get { return (double)this.Attributes["Price"].Value; }
      set { this.Attributes["Price"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the ProccessingDate.<para>New attribute to register when events occur after a
    /// Reservation.</para>
    /// </summary>
    public System.DateTime ProccessingDate
    {
      get { return (System.DateTime)this.Attributes["ProccessingDate"].Value; }
      set { this.Attributes["ProccessingDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the PurchaseDate.<para>New Attribute to store the Purchase Date</para>
    /// </summary>
    public System.DateTime PurchaseDate
    {
      get { return (System.DateTime)this.Attributes["PurchaseDate"].Value; }
      set { this.Attributes["PurchaseDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Quantity.<para>Amount of parts.</para>
    /// </summary>
    public int Quantity
    {
      get { return (int)this.Attributes["Quantity"].Value; }
      set { this.Attributes["Quantity"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Received_Date.<para>Indicates the date that should arrive to an establishment to
    /// recycle the part.</para>
    /// </summary>
    public System.DateTime Received_Date
    {
      get { return (System.DateTime)this.Attributes["Received_Date"].Value; }
      set { this.Attributes["Received_Date"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Received_Name.<para>Indicates who will be responsible to receive a wrecked part.</para>
    /// </summary>
    public string Received_Name
    {
      get { return this.Attributes["Received_Name"].Value as string; }
      set { this.Attributes["Received_Name"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the SentDate.<para>For use with Borrowed Parts model, this date indicates the day a
    /// vehicle was sent back to a supplier.</para>
    /// </summary>
    public System.DateTime SentDate
    {
      get { return (System.DateTime)this.Attributes["SentDate"].Value; }
      set { this.Attributes["SentDate"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the SGN.<para>The SGN contains the tradename one part number associated.</para>
    /// </summary>
    public string SGN
    {
      get { return this.Attributes["SGN"].Value as string; }
      set { this.Attributes["SGN"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Status.<para>Indicates the status of the attribute IdStatusCompany.</para>
    /// </summary>
    public string Status
    {
      get { return this.Attributes["Status"].Value as string; }
      set { this.Attributes["Status"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the StatusTypeDesc.<para>Contains a description for the Status Type Code.</para>
    /// </summary>
    public string StatusTypeDesc
    {
      get { return this.Attributes["StatusTypeDesc"].Value as string; }
      set { this.Attributes["StatusTypeDesc"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the SustitutePartNumber.<para>Sustitute part number.</para>
    /// </summary>
    public string SustitutePartNumber
    {
      get { return this.Attributes["SustitutePartNumber"].Value as string; }
      set { this.Attributes["SustitutePartNumber"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the TOT_CODE.<para>Indicates the vehicle TOT code.</para>
    /// </summary>
    public string TOT_CODE
    {
      get { return this.Attributes["TOT_CODE"].Value as string; }
      set { this.Attributes["TOT_CODE"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the TradeName.<para>The trade name assigned to a given part which will be sourced
    /// from a database to place on an estimate (Eg. New_U/R/E).</para>
    /// </summary>
    public string TradeName
    {
      get { return this.Attributes["TradeName"].Value as string; }
      set { this.Attributes["TradeName"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the Type.<para>Indicates if a piece is part of an order or a reserve. This Infomation
    /// will be used to periodically clean the table reserved to the reservs or the orders.</para>
    /// </summary>
    public string Type
    {
      get { return this.Attributes["Type"].Value as string; }
      set { this.Attributes["Type"].Value = value; }
    }
    /// <summary>
    /// Gets or sets the EventType.<para>EVENTTYPE Object to view the events table</para>
    /// </summary>
    public EventType EventType
    {
      get { return (EventType)this.Associated["EventType"].AsObject; }
      set { this.Associated["EventType"].AsList.Replace(value); }
    }
    /// <summary>
    /// Gets or sets the InpItemType.<para>Item Type object to view the element assigned per type of part</para>
    /// </summary>
    public InpItemType InpItemType
    {
      get { return (InpItemType)this.Associated["InpItemType"].AsObject; }
      set { this.Associated["InpItemType"].AsList.Replace(value); }
    }
    /// <summary>
    /// Gets or sets the Buyer.<para>BUYER Object</para>
    /// </summary>
    public AeeBusRole Buyer
    {
      get { return (AeeBusRole)this.Associated["Buyer"].AsObject; }
      set { this.Associated["Buyer"].AsList.Replace(value); }
    }
    /// <summary>
    /// Gets or sets the WFStatus.<para>Workflow Status Object to view the menu Functions of this part</para>
    /// </summary>
    public WFStatus WFStatus
    {
      get { return (WFStatus)this.Associated["WFStatus"].AsObject; }
      set { this.Associated["WFStatus"].AsList.Replace(value); }
    }

    #region Attribute and Association name declarations

    /// <summary>
    /// Contains the association names of the INP_ITEM class
    /// </summary>
    public static class Association
    {
      public const string EventType = "EventType";
      public const string InpItemType = "InpItemType";
      public const string Buyer = "Buyer";
      public const string WFStatus = "WFStatus";
    }

    /// <summary>
    /// Attributes of the INP_ITEM class
    /// </summary>
    public static class Attribute
    {
      public const string CancelledBy = "CancelledBy";
      public const string CancelledOrReturnDate = "CancelledOrReturnDate";
      public const string DeadlineDate = "DeadlineDate";
      public const string Delivery_Date = "Delivery_Date";
      public const string Delivery_Name = "Delivery_Name";
      public const string Description = "Description";
      public const string EstimatedDateArrive = "EstimatedDateArrive";
      public const string GeneratedOdrDate = "GeneratedOdrDate";
      public const string IdNumber = "IdNumber";
      public const string IdStatus = "IdStatus";
      public const string IdStatusCompany = "IdStatusCompany";
      public const string InvoiceDate = "InvoiceDate";
      public const string InvoiceNumber = "InvoiceNumber";
      public const string LastUpdated = "LastUpdated";
      public const string New = "New";
      public const string PartNumber = "PartNumber";
      public const string PartserialNumber = "PartserialNumber";
      public const string Price = "Price";
      public const string ProccessingDate = "ProccessingDate";
      public const string PurchaseDate = "PurchaseDate";
      public const string Quantity = "Quantity";
      public const string Received_Date = "Received_Date";
      public const string Received_Name = "Received_Name";
      public const string SentDate = "SentDate";
      public const string SGN = "SGN";
      public const string Status = "Status";
      public const string StatusTypeDesc = "StatusTypeDesc";
      public const string SustitutePartNumber = "SustitutePartNumber";
      public const string TOT_CODE = "TOT_CODE";
      public const string TradeName = "TradeName";
      public const string Type = "Type";
    }
    #endregion Attribute and Association name declarations

  }
}
