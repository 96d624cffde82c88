using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
  ///<summary>
  ///A class representing the INP_ITEMBKP entity.<para>The line of business associated with the Client
  ///database provides tools to manage a parts database. A  database used early in the estimation
  ///process contains information of prospective parts to be used. Parts, labor, and recycled parts
  ///can be managed in the database. In addition, a claim database can contain all of the claims
  ///information regarding orders that are being processed. These orders can include information on
  ///the supplier, the associated parts or services, shipping information, as well as all fees
  ///associated with the purchases.
  ///</para></summary>
  [PersistenceInfo("OBID", "INITEB", "Inpart")]
  [Serializable]
  public class INP_ITEMBKP : DocumentEntity
  {
    private INP_ITEMBKPIsNull m_IsNull;
    public INP_ITEMBKPIsNull IsNull
    {
      get { return m_IsNull; }
    }
    /// Attribute Setup 
    private void InitialiseAttributes()
    {
      this.AddAttributeInfo("BUYER_FK", 0, typeof(System.Guid ));
      this.AddAttributeInfo("Delivery_Date", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Delivery_Name", 30, typeof(string ));
      this.AddAttributeInfo("Description", 50, typeof(string ));
      this.AddAttributeInfo("EstimatedDateArrive", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("EVENTTYPE_FK", 0, typeof(System.Guid ));
      this.AddAttributeInfo("IdNumber", 0, typeof(int ));
      this.AddAttributeInfo("IdStatus", 0, typeof(int ));
      this.AddAttributeInfo("IdStatusCompany", 0, typeof(int ));
      this.AddAttributeInfo("INP_SUPPLIER_FK", 0, typeof(System.Guid ));
      this.AddAttributeInfo("InvoiceNumber", 20, typeof(string ));
      this.AddAttributeInfo("LastUpdated", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("New", 0, typeof(bool ));
      this.AddAttributeInfo("OperationType", 0, typeof(OperationTypeEnum));
      this.AddAttributeInfo("PartNumber", 80, typeof(string ));
      this.AddAttributeInfo("PartserialNumber", 40, typeof(string ));
      this.AddAttributeInfo("Price", 0, typeof(double ));
      this.AddAttributeInfo("PurchaseDate", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Quantity", 0, typeof(int ));
      this.AddAttributeInfo("Received_Date", 0, typeof(System.DateTime ));
      this.AddAttributeInfo("Received_Name", 30, typeof(string ));
      this.AddAttributeInfo("SGN", 20, typeof(string ));
      this.AddAttributeInfo("Status", 30, typeof(string ));
      this.AddAttributeInfo("StatusTypeDesc", 255, typeof(string ));
      this.AddAttributeInfo("TOT_CODE", 8, typeof(string ));
      this.AddAttributeInfo("Type", 10, typeof(string ));
      this.AddAttributeInfo("WFSTATUS_FK", 0, typeof(System.Guid ));
    }

    /// <summary>
    /// A constructor returning an instance of INP_ITEMBKP with default property values assigned.
    /// </summary>
    public INP_ITEMBKP()
    {
      this.InitialiseAttributes();
      m_IsNull = new INP_ITEMBKPIsNull(this.Attributes);
    }
    /// <summary>
    /// Gets or sets the BUYER_FK.<para>The BUYER_FK contains the ID for the cihs BUYER</para>
    /// </summary>
    public System.Guid BUYER_FK
    {
      get { return (System.Guid)this.Attributes["BUYER_FK"].Value; }
      set { this.Attributes["BUYER_FK"].Value = value; }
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
    /// Gets or sets the EVENTTYPE_FK.<para>Main key for the INP_EVTTYP table.</para>
    /// </summary>
    public System.Guid EVENTTYPE_FK
    {
      get { return (System.Guid)this.Attributes["EVENTTYPE_FK"].Value; }
      set { this.Attributes["EVENTTYPE_FK"].Value = value; }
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
    /// Gets or sets the INP_SUPPLIER_FK.<para>The INP_SUPPLIER_FK will contain the link from the item to
    /// the childs to extend the Master Entitty INP_ITEM</para>
    /// </summary>
    public System.Guid INP_SUPPLIER_FK
    {
      get { return (System.Guid)this.Attributes["INP_SUPPLIER_FK"].Value; }
      set { this.Attributes["INP_SUPPLIER_FK"].Value = value; }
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
    /// Gets or sets the OperationType.<para>Indicates the Operation that manipulates the instance document.</para>
    /// </summary>
    public OperationTypeEnum OperationType
    {
      get { return (OperationTypeEnum)this.Attributes["OperationType"].Value; }
      set { this.Attributes["OperationType"].Value = value; }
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
    /// Gets or sets the TOT_CODE.<para>Indicates the vehicle TOT code.</para>
    /// </summary>
    public string TOT_CODE
    {
      get { return this.Attributes["TOT_CODE"].Value as string; }
      set { this.Attributes["TOT_CODE"].Value = value; }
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
    /// Gets or sets the WFSTATUS_FK.<para>The WFSTATUS_FK contains the Link to the WFStatus For a specific
    /// Part</para>
    /// </summary>
    public System.Guid WFSTATUS_FK
    {
      get { return (System.Guid)this.Attributes["WFSTATUS_FK"].Value; }
      set { this.Attributes["WFSTATUS_FK"].Value = value; }
    }

    #region Attribute and Association name declarations

    /// <summary>
    /// Attributes of the INP_ITEMBKP class
    /// </summary>
    public static class Attribute
    {
      public const string BUYER_FK = "BUYER_FK";
      public const string Delivery_Date = "Delivery_Date";
      public const string Delivery_Name = "Delivery_Name";
      public const string Description = "Description";
      public const string EstimatedDateArrive = "EstimatedDateArrive";
      public const string EVENTTYPE_FK = "EVENTTYPE_FK";
      public const string IdNumber = "IdNumber";
      public const string IdStatus = "IdStatus";
      public const string IdStatusCompany = "IdStatusCompany";
      public const string INP_SUPPLIER_FK = "INP_SUPPLIER_FK";
      public const string InvoiceNumber = "InvoiceNumber";
      public const string LastUpdated = "LastUpdated";
      public const string New = "New";
      public const string OperationType = "OperationType";
      public const string PartNumber = "PartNumber";
      public const string PartserialNumber = "PartserialNumber";
      public const string Price = "Price";
      public const string PurchaseDate = "PurchaseDate";
      public const string Quantity = "Quantity";
      public const string Received_Date = "Received_Date";
      public const string Received_Name = "Received_Name";
      public const string SGN = "SGN";
      public const string Status = "Status";
      public const string StatusTypeDesc = "StatusTypeDesc";
      public const string TOT_CODE = "TOT_CODE";
      public const string Type = "Type";
      public const string WFSTATUS_FK = "WFSTATUS_FK";
    }
    #endregion Attribute and Association name declarations

  }
}
