/*
 * Each class is a serializable mirror of one stored record type. Its constructor reads the
 * record's identifier, then reads each field whose IsNull flag is false. CopyBack writes every
 * held value, identifier included, onto a record passed in. A field the constructor skips keeps
 * its .NET default (null, 0, false, DateTime.MinValue, Guid.Empty or the enum's zero value), and
 * CopyBack writes that default back too. So for value-typed fields, a round trip replaces a null
 * with the type's default. The classes share no state and keep no reference to the record they
 * were built from.
 */
using System;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the INP_SINISTER entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class INP_SINISTERDataObject
	{
		#region Field Attributes

		/// <summary>
		/// These fields hold the claim values between construction and CopyBack. Any string the
		/// record marks as null stays null here.
		/// </summary>
		private string m_Assessment;
		private string m_Branch_Id;
		private string m_Branch_Name;
		private string m_Branch_RFC;
		private string m_CaseNumberField;
		private string m_CustomerIdForBodyShop;
		private string m_CustomerIdForInsurance;
		private string m_Insurance_Id;
		private string m_Insurance_IMGI_Code;
		private string m_Insurance_IMGI_Name;
		private string m_Insurance_Name;
		private string m_Insurance_RFC;
		private string m_Insured_Name;
		private string m_Insured_RFC;
		/// <summary>
		/// A bool cannot hold null, so a record whose IsThird is null leaves this false, the same
		/// as a stored false.
		/// </summary>
		private bool m_IsThird;
		private string m_Policy;
		private string m_Third_Name;
		private string m_Third_RFC;
		private string m_Wan;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The initializer equals the default Guid, so an object from the parameterless constructor
		/// carries Guid.Empty until OBID is set.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public INP_SINISTERDataObject(INP_SINISTER copyFrom)
		{
			// The identifier is taken with no IsNull check, before any field. A null copyFrom
			// throws here, so no field is read.
			m_OBID = copyFrom.OBID;

			// Each field follows the same guard: it is read only when its IsNull flag is false.
			// Otherwise it keeps its default, which for strings is null.
			if (!copyFrom.IsNull.Assessment) m_Assessment = copyFrom.Assessment;
			if (!copyFrom.IsNull.Branch_Id) m_Branch_Id = copyFrom.Branch_Id;
			if (!copyFrom.IsNull.Branch_Name) m_Branch_Name = copyFrom.Branch_Name;
			if (!copyFrom.IsNull.Branch_RFC) m_Branch_RFC = copyFrom.Branch_RFC;
			if (!copyFrom.IsNull.CaseNumberField) m_CaseNumberField = copyFrom.CaseNumberField;
			if (!copyFrom.IsNull.CustomerIdForBodyShop) m_CustomerIdForBodyShop = copyFrom.CustomerIdForBodyShop;
			if (!copyFrom.IsNull.CustomerIdForInsurance) m_CustomerIdForInsurance = copyFrom.CustomerIdForInsurance;
			if (!copyFrom.IsNull.Insurance_Id) m_Insurance_Id = copyFrom.Insurance_Id;
			if (!copyFrom.IsNull.Insurance_IMGI_Code) m_Insurance_IMGI_Code = copyFrom.Insurance_IMGI_Code;
			if (!copyFrom.IsNull.Insurance_IMGI_Name) m_Insurance_IMGI_Name = copyFrom.Insurance_IMGI_Name;
			if (!copyFrom.IsNull.Insurance_Name) m_Insurance_Name = copyFrom.Insurance_Name;
			if (!copyFrom.IsNull.Insurance_RFC) m_Insurance_RFC = copyFrom.Insurance_RFC;
			if (!copyFrom.IsNull.Insured_Name) m_Insured_Name = copyFrom.Insured_Name;
			if (!copyFrom.IsNull.Insured_RFC) m_Insured_RFC = copyFrom.Insured_RFC;
			// When IsThird is null the field stays false. Later code cannot tell this apart from a
			// record that really held false.
			if (!copyFrom.IsNull.IsThird) m_IsThird = copyFrom.IsThird;
			if (!copyFrom.IsNull.Policy) m_Policy = copyFrom.Policy;
			if (!copyFrom.IsNull.Third_Name) m_Third_Name = copyFrom.Third_Name;
			if (!copyFrom.IsNull.Third_RFC) m_Third_RFC = copyFrom.Third_RFC;
			if (!copyFrom.IsNull.Wan) m_Wan = copyFrom.Wan;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public INP_SINISTERDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(INP_SINISTER copyTo)
		{
			// The identifier goes into the record's OID object, while the constructor read it from
			// the record's OBID. Both ends must refer to the same identity for a round trip to
			// land on the same record.
			copyTo.OID.OBID = m_OBID;
			// Every field is assigned with no condition, so strings that were skipped at
			// construction are written as null and overwrite whatever the target held.
			copyTo.Assessment = m_Assessment;
			copyTo.Branch_Id = m_Branch_Id;
			copyTo.Branch_Name = m_Branch_Name;
			copyTo.Branch_RFC = m_Branch_RFC;
			copyTo.CaseNumberField = m_CaseNumberField;
			copyTo.CustomerIdForBodyShop = m_CustomerIdForBodyShop;
			copyTo.CustomerIdForInsurance = m_CustomerIdForInsurance;
			copyTo.Insurance_Id = m_Insurance_Id;
			copyTo.Insurance_IMGI_Code = m_Insurance_IMGI_Code;
			copyTo.Insurance_IMGI_Name = m_Insurance_IMGI_Name;
			copyTo.Insurance_Name = m_Insurance_Name;
			copyTo.Insurance_RFC = m_Insurance_RFC;
			copyTo.Insured_Name = m_Insured_Name;
			copyTo.Insured_RFC = m_Insured_RFC;
			// An IsThird that was null on the source record arrives here as false.
			copyTo.IsThird = m_IsThird;
			copyTo.Policy = m_Policy;
			copyTo.Third_Name = m_Third_Name;
			copyTo.Third_RFC = m_Third_RFC;
			copyTo.Wan = m_Wan;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// This setter lets a caller retarget the object before CopyBack, since CopyBack writes
		/// this value into the record's OID.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		/// <summary>
		/// This and the properties below only pass values through to their fields. They do no
		/// checks, so any value, null included, is stored as given.
		/// </summary>
		public string Assessment
		{
			get {return m_Assessment;}
			set {m_Assessment = value;}
		}	
		
		public string Branch_Id
		{
			get {return m_Branch_Id;}
			set {m_Branch_Id = value;}
		}	
		
		public string Branch_Name
		{
			get {return m_Branch_Name;}
			set {m_Branch_Name = value;}
		}	
		
		public string Branch_RFC
		{
			get {return m_Branch_RFC;}
			set {m_Branch_RFC = value;}
		}	
		
		public string CaseNumberField
		{
			get {return m_CaseNumberField;}
			set {m_CaseNumberField = value;}
		}	
		
		public string CustomerIdForBodyShop
		{
			get {return m_CustomerIdForBodyShop;}
			set {m_CustomerIdForBodyShop = value;}
		}	
		
		public string CustomerIdForInsurance
		{
			get {return m_CustomerIdForInsurance;}
			set {m_CustomerIdForInsurance = value;}
		}	
		
		public string Insurance_Id
		{
			get {return m_Insurance_Id;}
			set {m_Insurance_Id = value;}
		}	
		
		public string Insurance_IMGI_Code
		{
			get {return m_Insurance_IMGI_Code;}
			set {m_Insurance_IMGI_Code = value;}
		}	
		
		public string Insurance_IMGI_Name
		{
			get {return m_Insurance_IMGI_Name;}
			set {m_Insurance_IMGI_Name = value;}
		}	
		
		public string Insurance_Name
		{
			get {return m_Insurance_Name;}
			set {m_Insurance_Name = value;}
		}	
		
		public string Insurance_RFC
		{
			get {return m_Insurance_RFC;}
			set {m_Insurance_RFC = value;}
		}	
		
		public string Insured_Name
		{
			get {return m_Insured_Name;}
			set {m_Insured_Name = value;}
		}	
		
		public string Insured_RFC
		{
			get {return m_Insured_RFC;}
			set {m_Insured_RFC = value;}
		}	
		
		/// <summary>
		/// A false here may mean either a stored false or a null on the source record.
		/// </summary>
		public bool IsThird
		{
			get {return m_IsThird;}
			set {m_IsThird = value;}
		}	
		
		public string Policy
		{
			get {return m_Policy;}
			set {m_Policy = value;}
		}	
		
		public string Third_Name
		{
			get {return m_Third_Name;}
			set {m_Third_Name = value;}
		}	
		
		public string Third_RFC
		{
			get {return m_Third_RFC;}
			set {m_Third_RFC = value;}
		}	
		
		public string Wan
		{
			get {return m_Wan;}
			set {m_Wan = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the INP_SUPPLIER entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class INP_SUPPLIERDataObject
	{
		#region Field Attributes

		/// <summary>
		/// These fields hold supplier values. All are strings except Supplier_Code, so only that
		/// field changes value when a null is skipped.
		/// </summary>
		private string m_Address;
		private string m_CDDistribuidora;
		private string m_City;
		private string m_Email;
		private string m_Fax_DDD;
		private string m_Fax_Number;
		private string m_Fax_Ramal;
		private string m_IMGI_Code;
		private string m_IMGI_Name;
		private string m_Name;
		private string m_Neighborhood;
		private string m_RFC;
		private string m_State;
		private string m_SuppIntegrationCode;
		/// <summary>
		/// When Supplier_Code is null on the record it stays 0 here, so a 0 does not prove the
		/// record held 0.
		/// </summary>
		private int m_Supplier_Code;
		private string m_Supplier_Type;
		private string m_ZipCode;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier starts as Guid.Empty and stays so unless the copying constructor or the
		/// setter assigns it.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public INP_SUPPLIERDataObject(INP_SUPPLIER copyFrom)
		{
			// The identifier is read before the guarded fields, with no IsNull check. A null
			// copyFrom throws at this point.
			m_OBID = copyFrom.OBID;

			// The guarded reads leave null strings for every field whose IsNull flag is true.
			if (!copyFrom.IsNull.Address) m_Address = copyFrom.Address;
			if (!copyFrom.IsNull.CDDistribuidora) m_CDDistribuidora = copyFrom.CDDistribuidora;
			if (!copyFrom.IsNull.City) m_City = copyFrom.City;
			if (!copyFrom.IsNull.Email) m_Email = copyFrom.Email;
			if (!copyFrom.IsNull.Fax_DDD) m_Fax_DDD = copyFrom.Fax_DDD;
			if (!copyFrom.IsNull.Fax_Number) m_Fax_Number = copyFrom.Fax_Number;
			if (!copyFrom.IsNull.Fax_Ramal) m_Fax_Ramal = copyFrom.Fax_Ramal;
			if (!copyFrom.IsNull.IMGI_Code) m_IMGI_Code = copyFrom.IMGI_Code;
			if (!copyFrom.IsNull.IMGI_Name) m_IMGI_Name = copyFrom.IMGI_Name;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Neighborhood) m_Neighborhood = copyFrom.Neighborhood;
			if (!copyFrom.IsNull.RFC) m_RFC = copyFrom.RFC;
			if (!copyFrom.IsNull.State) m_State = copyFrom.State;
			if (!copyFrom.IsNull.SuppIntegrationCode) m_SuppIntegrationCode = copyFrom.SuppIntegrationCode;
			// For example, a record with Supplier_Code null skips this line, m_Supplier_Code stays
			// 0, and CopyBack later writes 0.
			if (!copyFrom.IsNull.Supplier_Code) m_Supplier_Code = copyFrom.Supplier_Code;
			if (!copyFrom.IsNull.Supplier_Type) m_Supplier_Type = copyFrom.Supplier_Type;
			if (!copyFrom.IsNull.ZipCode) m_ZipCode = copyFrom.ZipCode;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public INP_SUPPLIERDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(INP_SUPPLIER copyTo)
		{
			// The identifier is written first, into the record's OID, before any field.
			copyTo.OID.OBID = m_OBID;
			// All fields below are written with no condition, so the target's values are all
			// replaced, including with null strings.
			copyTo.Address = m_Address;
			copyTo.CDDistribuidora = m_CDDistribuidora;
			copyTo.City = m_City;
			copyTo.Email = m_Email;
			copyTo.Fax_DDD = m_Fax_DDD;
			copyTo.Fax_Number = m_Fax_Number;
			copyTo.Fax_Ramal = m_Fax_Ramal;
			copyTo.IMGI_Code = m_IMGI_Code;
			copyTo.IMGI_Name = m_IMGI_Name;
			copyTo.Name = m_Name;
			copyTo.Neighborhood = m_Neighborhood;
			copyTo.RFC = m_RFC;
			copyTo.State = m_State;
			copyTo.SuppIntegrationCode = m_SuppIntegrationCode;
			// A code that was null on the source record is written here as 0.
			copyTo.Supplier_Code = m_Supplier_Code;
			copyTo.Supplier_Type = m_Supplier_Type;
			copyTo.ZipCode = m_ZipCode;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// CopyBack copies this value into copyTo.OID.OBID, so changing it changes which identity
		/// the record receives.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		public string Address
		{
			get {return m_Address;}
			set {m_Address = value;}
		}	
		
		public string CDDistribuidora
		{
			get {return m_CDDistribuidora;}
			set {m_CDDistribuidora = value;}
		}	
		
		public string City
		{
			get {return m_City;}
			set {m_City = value;}
		}	
		
		public string Email
		{
			get {return m_Email;}
			set {m_Email = value;}
		}	
		
		public string Fax_DDD
		{
			get {return m_Fax_DDD;}
			set {m_Fax_DDD = value;}
		}	
		
		public string Fax_Number
		{
			get {return m_Fax_Number;}
			set {m_Fax_Number = value;}
		}	
		
		public string Fax_Ramal
		{
			get {return m_Fax_Ramal;}
			set {m_Fax_Ramal = value;}
		}	
		
		public string IMGI_Code
		{
			get {return m_IMGI_Code;}
			set {m_IMGI_Code = value;}
		}	
		
		public string IMGI_Name
		{
			get {return m_IMGI_Name;}
			set {m_IMGI_Name = value;}
		}	
		
		public string Name
		{
			get {return m_Name;}
			set {m_Name = value;}
		}	
		
		public string Neighborhood
		{
			get {return m_Neighborhood;}
			set {m_Neighborhood = value;}
		}	
		
		public string RFC
		{
			get {return m_RFC;}
			set {m_RFC = value;}
		}	
		
		public string State
		{
			get {return m_State;}
			set {m_State = value;}
		}	
		
		public string SuppIntegrationCode
		{
			get {return m_SuppIntegrationCode;}
			set {m_SuppIntegrationCode = value;}
		}	
		
		/// <summary>
		/// A 0 may mean a stored 0 or a null on the record, because the constructor skips null
		/// values.
		/// </summary>
		public int Supplier_Code
		{
			get {return m_Supplier_Code;}
			set {m_Supplier_Code = value;}
		}	
		
		public string Supplier_Type
		{
			get {return m_Supplier_Type;}
			set {m_Supplier_Type = value;}
		}	
		
		public string ZipCode
		{
			get {return m_ZipCode;}
			set {m_ZipCode = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the INP_VEHICLE entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class INP_VEHICLEDataObject
	{
		#region Field Attributes

		/// <summary>
		/// These fields hold vehicle values. Year is the only value type, so it is the only field
		/// that turns a null into a non-null default.
		/// </summary>
		private string m_Brand;
		private string m_Description;
		private string m_IMGI;
		private string m_LicensePlate;
		private string m_Manufacturer;
		private string m_Model;
		private string m_Vin;
		/// <summary>
		/// When Year is null on the record this stays 0. A later CopyBack then writes 0 as the
		/// year.
		/// </summary>
		private int m_Year;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier defaults to Guid.Empty for objects built with the parameterless
		/// constructor.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public INP_VEHICLEDataObject(INP_VEHICLE copyFrom)
		{
			// The identifier is copied with no null-flag check and before the fields. A null
			// copyFrom fails here.
			m_OBID = copyFrom.OBID;

			// A string whose IsNull flag is true is skipped and stays null.
			if (!copyFrom.IsNull.Brand) m_Brand = copyFrom.Brand;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.IMGI) m_IMGI = copyFrom.IMGI;
			if (!copyFrom.IsNull.LicensePlate) m_LicensePlate = copyFrom.LicensePlate;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			if (!copyFrom.IsNull.Vin) m_Vin = copyFrom.Vin;
			// For example, a record with Year null leaves m_Year at 0, and a record with Year 2010
			// gives 2010.
			if (!copyFrom.IsNull.Year) m_Year = copyFrom.Year;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public INP_VEHICLEDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(INP_VEHICLE copyTo)
		{
			// The identifier goes to the target's OID, ahead of the field writes.
			copyTo.OID.OBID = m_OBID;
			copyTo.Brand = m_Brand;
			copyTo.Description = m_Description;
			copyTo.IMGI = m_IMGI;
			copyTo.LicensePlate = m_LicensePlate;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Model = m_Model;
			copyTo.Vin = m_Vin;
			// Year is written even when it was skipped at construction, so the target receives 0
			// in that case.
			copyTo.Year = m_Year;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// This value is written into the target record's OID by CopyBack.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		public string Brand
		{
			get {return m_Brand;}
			set {m_Brand = value;}
		}	
		
		public string Description
		{
			get {return m_Description;}
			set {m_Description = value;}
		}	
		
		public string IMGI
		{
			get {return m_IMGI;}
			set {m_IMGI = value;}
		}	
		
		public string LicensePlate
		{
			get {return m_LicensePlate;}
			set {m_LicensePlate = value;}
		}	
		
		public string Manufacturer
		{
			get {return m_Manufacturer;}
			set {m_Manufacturer = value;}
		}	
		
		public string Model
		{
			get {return m_Model;}
			set {m_Model = value;}
		}	
		
		public string Vin
		{
			get {return m_Vin;}
			set {m_Vin = value;}
		}	
		
		/// <summary>
		/// A 0 here may stand for a year the record held as null.
		/// </summary>
		public int Year
		{
			get {return m_Year;}
			set {m_Year = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the InpartPart entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class InpartPartDataObject
	{
		#region Field Attributes

		/// <summary>
		/// Every DateTime field here defaults to DateTime.MinValue. Any date that is null on the
		/// record therefore reads as DateTime.MinValue, not as missing.
		/// </summary>
		private System.DateTime m_CancelDate;
		private string m_CancelName;
		private string m_City;
		private string m_CompanyName;
		private System.DateTime m_DeliveryDate;
		private string m_DeliveryName;
		private string m_Description;
		private System.DateTime m_EstimatedDateArrive;
		private string m_InvoiceNumber;
		private int m_OrderNumber;
		private string m_PartNumber;
		private string m_PartSerialNumber;
		private string m_PartType;
		/// <summary>
		/// A null Price on the record leaves this at 0.0, the same as a stored zero price.
		/// </summary>
		private double m_Price;
		private int m_QuoteNumber;
		private System.DateTime m_ReceiveDate;
		private string m_ReceiveName;
		private System.DateTime m_SendDate;
		private System.DateTime m_SendDateToInpart;
		private System.DateTime m_SendDateToInvoiced;
		private System.DateTime m_SendDateToOrder;
		private System.DateTime m_SendDateToProcessing;
		/// <summary>
		/// When Status is null on the record, this keeps the zero value of InpartStatusEnum.
		/// </summary>
		private InpartStatusEnum m_Status;
		private string m_SupplierName;
		private string m_SupplierRFC;
		private string m_SupplierType;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier is Guid.Empty until the copying constructor or the setter assigns it.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public InpartPartDataObject(InpartPart copyFrom)
		{
			// The identifier is read without an IsNull check and before all guarded fields. A null
			// copyFrom stops here with an exception.
			m_OBID = copyFrom.OBID;

			// Each date is copied only when present. CancelDate, DeliveryDate, ReceiveDate and the
			// SendDate fields otherwise stay DateTime.MinValue.
			if (!copyFrom.IsNull.CancelDate) m_CancelDate = copyFrom.CancelDate;
			if (!copyFrom.IsNull.CancelName) m_CancelName = copyFrom.CancelName;
			if (!copyFrom.IsNull.City) m_City = copyFrom.City;
			if (!copyFrom.IsNull.CompanyName) m_CompanyName = copyFrom.CompanyName;
			if (!copyFrom.IsNull.DeliveryDate) m_DeliveryDate = copyFrom.DeliveryDate;
			if (!copyFrom.IsNull.DeliveryName) m_DeliveryName = copyFrom.DeliveryName;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.EstimatedDateArrive) m_EstimatedDateArrive = copyFrom.EstimatedDateArrive;
			if (!copyFrom.IsNull.InvoiceNumber) m_InvoiceNumber = copyFrom.InvoiceNumber;
			if (!copyFrom.IsNull.OrderNumber) m_OrderNumber = copyFrom.OrderNumber;
			if (!copyFrom.IsNull.PartNumber) m_PartNumber = copyFrom.PartNumber;
			if (!copyFrom.IsNull.PartSerialNumber) m_PartSerialNumber = copyFrom.PartSerialNumber;
			if (!copyFrom.IsNull.PartType) m_PartType = copyFrom.PartType;
			// A null Price is skipped, so m_Price stays 0.0.
			if (!copyFrom.IsNull.Price) m_Price = copyFrom.Price;
			if (!copyFrom.IsNull.QuoteNumber) m_QuoteNumber = copyFrom.QuoteNumber;
			if (!copyFrom.IsNull.ReceiveDate) m_ReceiveDate = copyFrom.ReceiveDate;
			if (!copyFrom.IsNull.ReceiveName) m_ReceiveName = copyFrom.ReceiveName;
			if (!copyFrom.IsNull.SendDate) m_SendDate = copyFrom.SendDate;
			if (!copyFrom.IsNull.SendDateToInpart) m_SendDateToInpart = copyFrom.SendDateToInpart;
			if (!copyFrom.IsNull.SendDateToInvoiced) m_SendDateToInvoiced = copyFrom.SendDateToInvoiced;
			if (!copyFrom.IsNull.SendDateToOrder) m_SendDateToOrder = copyFrom.SendDateToOrder;
			if (!copyFrom.IsNull.SendDateToProcessing) m_SendDateToProcessing = copyFrom.SendDateToProcessing;
			// A null Status is skipped, leaving the enum's zero value in m_Status.
			if (!copyFrom.IsNull.Status) m_Status = copyFrom.Status;
			if (!copyFrom.IsNull.SupplierName) m_SupplierName = copyFrom.SupplierName;
			if (!copyFrom.IsNull.SupplierRFC) m_SupplierRFC = copyFrom.SupplierRFC;
			if (!copyFrom.IsNull.SupplierType) m_SupplierType = copyFrom.SupplierType;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public InpartPartDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(InpartPart copyTo)
		{
			// The identifier is written into the target's OID before any field.
			copyTo.OID.OBID = m_OBID;
			// Each date is written unconditionally, so a date that was null on the source record
			// arrives on the target as DateTime.MinValue.
			copyTo.CancelDate = m_CancelDate;
			copyTo.CancelName = m_CancelName;
			copyTo.City = m_City;
			copyTo.CompanyName = m_CompanyName;
			copyTo.DeliveryDate = m_DeliveryDate;
			copyTo.DeliveryName = m_DeliveryName;
			copyTo.Description = m_Description;
			copyTo.EstimatedDateArrive = m_EstimatedDateArrive;
			copyTo.InvoiceNumber = m_InvoiceNumber;
			copyTo.OrderNumber = m_OrderNumber;
			copyTo.PartNumber = m_PartNumber;
			copyTo.PartSerialNumber = m_PartSerialNumber;
			copyTo.PartType = m_PartType;
			// A price that was null on the source record is written as 0.0.
			copyTo.Price = m_Price;
			copyTo.QuoteNumber = m_QuoteNumber;
			copyTo.ReceiveDate = m_ReceiveDate;
			copyTo.ReceiveName = m_ReceiveName;
			copyTo.SendDate = m_SendDate;
			copyTo.SendDateToInpart = m_SendDateToInpart;
			copyTo.SendDateToInvoiced = m_SendDateToInvoiced;
			copyTo.SendDateToOrder = m_SendDateToOrder;
			copyTo.SendDateToProcessing = m_SendDateToProcessing;
			// A null source Status is written as the enum's zero value.
			copyTo.Status = m_Status;
			copyTo.SupplierName = m_SupplierName;
			copyTo.SupplierRFC = m_SupplierRFC;
			copyTo.SupplierType = m_SupplierType;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// CopyBack writes this value into the target's OID, so setting it decides which identity
		/// the record gets.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		/// <summary>
		/// DateTime.MinValue here may mean the record held no cancel date, because the constructor
		/// skips null dates.
		/// </summary>
		public System.DateTime CancelDate
		{
			get {return m_CancelDate;}
			set {m_CancelDate = value;}
		}	
		
		public string CancelName
		{
			get {return m_CancelName;}
			set {m_CancelName = value;}
		}	
		
		public string City
		{
			get {return m_City;}
			set {m_City = value;}
		}	
		
		public string CompanyName
		{
			get {return m_CompanyName;}
			set {m_CompanyName = value;}
		}	
		
		public System.DateTime DeliveryDate
		{
			get {return m_DeliveryDate;}
			set {m_DeliveryDate = value;}
		}	
		
		public string DeliveryName
		{
			get {return m_DeliveryName;}
			set {m_DeliveryName = value;}
		}	
		
		public string Description
		{
			get {return m_Description;}
			set {m_Description = value;}
		}	
		
		public System.DateTime EstimatedDateArrive
		{
			get {return m_EstimatedDateArrive;}
			set {m_EstimatedDateArrive = value;}
		}	
		
		public string InvoiceNumber
		{
			get {return m_InvoiceNumber;}
			set {m_InvoiceNumber = value;}
		}	
		
		public int OrderNumber
		{
			get {return m_OrderNumber;}
			set {m_OrderNumber = value;}
		}	
		
		public string PartNumber
		{
			get {return m_PartNumber;}
			set {m_PartNumber = value;}
		}	
		
		public string PartSerialNumber
		{
			get {return m_PartSerialNumber;}
			set {m_PartSerialNumber = value;}
		}	
		
		public string PartType
		{
			get {return m_PartType;}
			set {m_PartType = value;}
		}	
		
		public double Price
		{
			get {return m_Price;}
			set {m_Price = value;}
		}	
		
		public int QuoteNumber
		{
			get {return m_QuoteNumber;}
			set {m_QuoteNumber = value;}
		}	
		
		public System.DateTime ReceiveDate
		{
			get {return m_ReceiveDate;}
			set {m_ReceiveDate = value;}
		}	
		
		public string ReceiveName
		{
			get {return m_ReceiveName;}
			set {m_ReceiveName = value;}
		}	
		
		public System.DateTime SendDate
		{
			get {return m_SendDate;}
			set {m_SendDate = value;}
		}	
		
		public System.DateTime SendDateToInpart
		{
			get {return m_SendDateToInpart;}
			set {m_SendDateToInpart = value;}
		}	
		
		public System.DateTime SendDateToInvoiced
		{
			get {return m_SendDateToInvoiced;}
			set {m_SendDateToInvoiced = value;}
		}	
		
		public System.DateTime SendDateToOrder
		{
			get {return m_SendDateToOrder;}
			set {m_SendDateToOrder = value;}
		}	
		
		public System.DateTime SendDateToProcessing
		{
			get {return m_SendDateToProcessing;}
			set {m_SendDateToProcessing = value;}
		}	
		
		/// <summary>
		/// The zero value here may mean either a stored zero status or a null on the record.
		/// </summary>
		public InpartStatusEnum Status
		{
			get {return m_Status;}
			set {m_Status = value;}
		}	
		
		public string SupplierName
		{
			get {return m_SupplierName;}
			set {m_SupplierName = value;}
		}	
		
		public string SupplierRFC
		{
			get {return m_SupplierRFC;}
			set {m_SupplierRFC = value;}
		}	
		
		public string SupplierType
		{
			get {return m_SupplierType;}
			set {m_SupplierType = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the InpartProcessLog entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class InpartProcessLogDataObject
	{
		#region Field Attributes

		/// <summary>
		/// A null message on the record stays null here.
		/// </summary>
		private string m_Log_Message;
		/// <summary>
		/// A null Log_Time on the record leaves this at DateTime.MinValue.
		/// </summary>
		private System.DateTime m_Log_Time;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier defaults to Guid.Empty for objects made with the parameterless
		/// constructor.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public InpartProcessLogDataObject(InpartProcessLog copyFrom)
		{
			// The identifier is copied without a null-flag check, before the two guarded fields.
			m_OBID = copyFrom.OBID;

			// The message and the time are each read only when the record does not mark them null.
			if (!copyFrom.IsNull.Log_Message) m_Log_Message = copyFrom.Log_Message;
			if (!copyFrom.IsNull.Log_Time) m_Log_Time = copyFrom.Log_Time;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public InpartProcessLogDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(InpartProcessLog copyTo)
		{
			// Both fields are written unconditionally after the identifier, so a skipped Log_Time
			// is written as DateTime.MinValue.
			copyTo.OID.OBID = m_OBID;
			copyTo.Log_Message = m_Log_Message;
			copyTo.Log_Time = m_Log_Time;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// CopyBack writes this value into the target record's OID.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		public string Log_Message
		{
			get {return m_Log_Message;}
			set {m_Log_Message = value;}
		}	
		
		/// <summary>
		/// DateTime.MinValue here may mean the record held no time.
		/// </summary>
		public System.DateTime Log_Time
		{
			get {return m_Log_Time;}
			set {m_Log_Time = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the InpItemType entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class InpItemTypeDataObject
	{
		#region Field Attributes

		/// <summary>
		/// The description stays null when the record marks it null.
		/// </summary>
		private string m_Description;
		/// <summary>
		/// The type code stays 0 when the record marks it null, so 0 may mean either a stored 0 or
		/// a missing code.
		/// </summary>
		private int m_TypeCode;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier starts as Guid.Empty.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public InpItemTypeDataObject(InpItemType copyFrom)
		{
			// The identifier is read first and without an IsNull check. A null copyFrom throws
			// here.
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			// For example, a record with TypeCode null leaves m_TypeCode at 0, and CopyBack then
			// writes 0.
			if (!copyFrom.IsNull.TypeCode) m_TypeCode = copyFrom.TypeCode;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public InpItemTypeDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(InpItemType copyTo)
		{
			// The identifier goes into the target's OID, then both fields are written
			// unconditionally.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.TypeCode = m_TypeCode;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// CopyBack writes this value into the target record's OID.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		public string Description
		{
			get {return m_Description;}
			set {m_Description = value;}
		}	
		
		/// <summary>
		/// A 0 here may stand for a code the record held as null.
		/// </summary>
		public int TypeCode
		{
			get {return m_TypeCode;}
			set {m_TypeCode = value;}
		}	
		
		#endregion

	}
}
namespace Garvidor.Enterprise.Entities
{
	/// <summary>Data serialization class for the INPQueueCalc entity - ValueObject.Asmx class</summary>
	[Serializable]
	public class INPQueueCalcDataObject
	{
		#region Field Attributes

		/// <summary>
		/// A null Assessment_FK on the record leaves this as Guid.Empty, the same value OBID starts
		/// with.
		/// </summary>
		private System.Guid m_Assessment_FK;
		private string m_AssessmentNumber;
		private string m_ClaimReferenceNumber;
		private System.DateTime m_CreatedDate;
		private System.DateTime m_Modified;
		private string m_PartsFromInpart;
		/// <summary>
		/// When QueueStatus is null on the record, this keeps the zero value of AGTPushStatusEnum.
		/// </summary>
		private AGTPushStatusEnum m_QueueStatus;
		/// <summary>
		/// When RetryCount is null on the record, this stays 0, the same as a stored 0.
		/// </summary>
		private int m_RetryCount;
		private string m_WAN;
		#endregion

		#region Non Persistent Field Attributes
		/// <summary>
		/// The identifier is Guid.Empty until assigned by the copying constructor or the setter.
		/// </summary>
		private System.Guid m_OBID	= System.Guid.Empty;
		#endregion

		#region Class Constructors
		/// <summary> convert from entity to a serializable object</summary>
		public INPQueueCalcDataObject(INPQueueCalc copyFrom)
		{
			// The identifier is copied unconditionally and first. A null copyFrom fails here.
			m_OBID = copyFrom.OBID;

			// Assessment_FK is skipped when marked null, leaving Guid.Empty.
			if (!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if (!copyFrom.IsNull.AssessmentNumber) m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber) m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			if (!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			if (!copyFrom.IsNull.Modified) m_Modified = copyFrom.Modified;
			if (!copyFrom.IsNull.PartsFromInpart) m_PartsFromInpart = copyFrom.PartsFromInpart;
			// QueueStatus is read only when not marked null. Otherwise the enum's zero value
			// remains.
			if (!copyFrom.IsNull.QueueStatus) m_QueueStatus = copyFrom.QueueStatus;
			// For example, a record with RetryCount 3 gives 3 here, and one with RetryCount null
			// leaves 0.
			if (!copyFrom.IsNull.RetryCount) m_RetryCount = copyFrom.RetryCount;
			if (!copyFrom.IsNull.WAN) m_WAN = copyFrom.WAN;
		}

		/// <summary> Empty constructor needed for re-completing an empty Web Method call argument that is populated during the Web Method internal processing</summary>
		public INPQueueCalcDataObject()
		{}
		#endregion

		#region Methods

		///<summary>Copy the data from this object back out to the entity</summary>
		public void CopyBack(INPQueueCalc copyTo)
		{
			// The identifier goes into the target's OID ahead of the field writes.
			copyTo.OID.OBID = m_OBID;
			// Assessment_FK is written even when it was skipped, so the target then receives
			// Guid.Empty.
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.Modified = m_Modified;
			copyTo.PartsFromInpart = m_PartsFromInpart;
			// A null source QueueStatus is written as the enum's zero value, and a null RetryCount
			// is written as 0 on the next line.
			copyTo.QueueStatus = m_QueueStatus;
			copyTo.RetryCount = m_RetryCount;
			copyTo.WAN = m_WAN;
		}

		#endregion

		#region Public Properties

		#region Data Access to Non Persistent Field Attributes

		/// <summary>
		/// CopyBack writes this value into the target record's OID.
		/// </summary>
		public System.Guid OBID
		{
			get {return m_OBID;}
			set {m_OBID = value;}
		}

		#endregion

		/// <summary>
		/// Guid.Empty here may mean the record held no Assessment_FK.
		/// </summary>
		public System.Guid Assessment_FK
		{
			get {return m_Assessment_FK;}
			set {m_Assessment_FK = value;}
		}	
		
		public string AssessmentNumber
		{
			get {return m_AssessmentNumber;}
			set {m_AssessmentNumber = value;}
		}	
		
		public string ClaimReferenceNumber
		{
			get {return m_ClaimReferenceNumber;}
			set {m_ClaimReferenceNumber = value;}
		}	
		
		public System.DateTime CreatedDate
		{
			get {return m_CreatedDate;}
			set {m_CreatedDate = value;}
		}	
		
		public System.DateTime Modified
		{
			get {return m_Modified;}
			set {m_Modified = value;}
		}	
		
		public string PartsFromInpart
		{
			get {return m_PartsFromInpart;}
			set {m_PartsFromInpart = value;}
		}	
		
		/// <summary>
		/// The zero value here may mean a stored zero status or a null one.
		/// </summary>
		public AGTPushStatusEnum QueueStatus
		{
			get {return m_QueueStatus;}
			set {m_QueueStatus = value;}
		}	
		
		/// <summary>
		/// A 0 here may mean a stored count of 0 or a null count on the record.
		/// </summary>
		public int RetryCount
		{
			get {return m_RetryCount;}
			set {m_RetryCount = value;}
		}	
		
		public string WAN
		{
			get {return m_WAN;}
			set {m_WAN = value;}
		}	
		
		#endregion

	}
}
