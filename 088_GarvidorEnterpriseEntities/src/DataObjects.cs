/*
 * Moves contact, contact detail, control definition, control set and country state entities into
 * standalone serializable objects and back again. Every class follows the same pattern. Its
 * entity-taking constructor always copies the identifier, and copies each other field only when
 * the entity's IsNull flag for that field is false, so skipped fields keep their type defaults.
 * CopyBack then writes every field, defaults included, onto an entity the caller supplies. The
 * identifier is read from the entity's OBID property on the way in and written to its OID.OBID
 * member on the way out. The parameterless constructors let a deserializer build an empty object
 * before setting its properties.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Entities
{
	#region  ContactDataObject

	/// <summary>
	/// A detached copy of a Contact's identifier, name, title, e-mail and phone fields. Each
	/// instance holds its own values and shares no state with the entity or with other instances.
	/// </summary>
	[Serializable]
	public  class ContactDataObject
	{

		/// <summary>
		/// Stays Guid.Empty on an object made by the parameterless constructor until OBID is set,
		/// and CopyBack then writes that empty value to the entity.
		/// </summary>
		private Guid m_OBID   = System.Guid.Empty; 
		public  Guid OBID
		{
			get { return m_OBID; } 
			set { m_OBID = value;}
		}

		/// <summary>
		/// A null copyFrom throws NullReferenceException when OBID is read, before any field is
		/// set. Each field is then tested against its IsNull flag before its value is read. For
		/// example, a Contact with IsNull.TelFax true never has TelFax read, so m_TelFax stays
		/// null.
		/// </summary>
		public ContactDataObject(Contact copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.EmailAddress) 
				m_EmailAddress = copyFrom.EmailAddress;
			if (!copyFrom.IsNull.FirstName) 
				m_FirstName = copyFrom.FirstName;
			if (!copyFrom.IsNull.Surname) 
				m_Surname = copyFrom.Surname;
			if (!copyFrom.IsNull.TelBusiness) 
				m_TelBusiness = copyFrom.TelBusiness;
			if (!copyFrom.IsNull.TelFax) 
				m_TelFax = copyFrom.TelFax;
			if (!copyFrom.IsNull.TelHome) 
				m_TelHome = copyFrom.TelHome;
			if (!copyFrom.IsNull.TelMobile) 
				m_TelMobile = copyFrom.TelMobile;
			if (!copyFrom.IsNull.TelOther) 
				m_TelOther = copyFrom.TelOther;
			if (!copyFrom.IsNull.Title) 
				m_Title = copyFrom.Title;
		}


		/// <summary>
		/// Needed by serializers such as XmlSerializer, which require a public parameterless
		/// constructor. All strings start null and OBID starts as Guid.Empty.
		/// </summary>
		public ContactDataObject()
		{
		}


		/// <summary>
		/// Unlike the constructor, this has no IsNull checks, so every field overwrites the target.
		/// Example: an object built from a Contact whose Surname was flagged null holds a null
		/// m_Surname, and copying it onto a Contact that has a surname assigns null to it. A null
		/// copyTo throws when OID is first accessed, before any field is written.
		/// </summary>
		public void CopyBack(Contact copyTo)
		{
			// Writes through the OID member, not the OBID property that the constructor reads
			// from.
			copyTo.OID.OBID = m_OBID;
			copyTo.EmailAddress = m_EmailAddress;
			copyTo.FirstName = m_FirstName;
			copyTo.Surname = m_Surname;
			copyTo.TelBusiness = m_TelBusiness;
			copyTo.TelFax = m_TelFax;
			copyTo.TelHome = m_TelHome;
			copyTo.TelMobile = m_TelMobile;
			copyTo.TelOther = m_TelOther;
			copyTo.Title = m_Title;
		}


		/// <summary>
		/// Like every property below, this is a plain pass-through with no validation, so null,
		/// empty or any other string is stored as given.
		/// </summary>
		private string m_EmailAddress;


		public  string EmailAddress
		{
			get { return m_EmailAddress; }
			set { m_EmailAddress = value; }
		}

		private string m_FirstName;


		public  string FirstName
		{
			get { return m_FirstName; }
			set { m_FirstName = value; }
		}

		private string m_Surname;


		public  string Surname
		{
			get { return m_Surname; }
			set { m_Surname = value; }
		}

		private string m_TelBusiness;


		public  string TelBusiness
		{
			get { return m_TelBusiness; }
			set { m_TelBusiness = value; }
		}

		private string m_TelFax;


		public  string TelFax
		{
			get { return m_TelFax; }
			set { m_TelFax = value; }
		}

		private string m_TelHome;


		public  string TelHome
		{
			get { return m_TelHome; }
			set { m_TelHome = value; }
		}

		private string m_TelMobile;


		public  string TelMobile
		{
			get { return m_TelMobile; }
			set { m_TelMobile = value; }
		}

		private string m_TelOther;


		public  string TelOther
		{
			get { return m_TelOther; }
			set { m_TelOther = value; }
		}

		private string m_Title;


		public  string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}

	}
	#endregion


	#region  ContactDetailDataObject

	/// <summary>
	/// The same copy pattern spread over thirty fields plus the identifier. Some of the fields are
	/// value types (DateTime, int and SexEnum), and those cannot hold null.
	/// </summary>
	[Serializable]
	public  class ContactDetailDataObject
	{

		private Guid m_OBID   = System.Guid.Empty; 
		public  Guid OBID
		{
			get { return m_OBID; } 
			set { m_OBID = value;}
		}


		/// <summary>
		/// For a value-typed field flagged null, the field keeps its default, which looks the same
		/// as a stored real value. For example, IsNull.NumExt true leaves m_NumExt at 0, exactly as
		/// if the entity had stored 0.
		/// </summary>
		public ContactDetailDataObject(ContactDetail copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.BirthDate) 
				m_BirthDate = copyFrom.BirthDate;
			if (!copyFrom.IsNull.BusinessesType) 
				m_BusinessesType = copyFrom.BusinessesType;
			if (!copyFrom.IsNull.Comments) 
				m_Comments = copyFrom.Comments;
			if (!copyFrom.IsNull.EMailAddress) 
				m_EMailAddress = copyFrom.EMailAddress;
			if (!copyFrom.IsNull.EMailAddress2) 
				m_EMailAddress2 = copyFrom.EMailAddress2;
			if (!copyFrom.IsNull.ExternalType) 
				m_ExternalType = copyFrom.ExternalType;
			if (!copyFrom.IsNull.Forename) 
				m_Forename = copyFrom.Forename;
			if (!copyFrom.IsNull.IDNumber) 
				m_IDNumber = copyFrom.IDNumber;
			if (!copyFrom.IsNull.LegalCertificate) 
				m_LegalCertificate = copyFrom.LegalCertificate;
			if (!copyFrom.IsNull.Line01) 
				m_Line01 = copyFrom.Line01;
			if (!copyFrom.IsNull.Line02) 
				m_Line02 = copyFrom.Line02;
			if (!copyFrom.IsNull.Line03) 
				m_Line03 = copyFrom.Line03;
			if (!copyFrom.IsNull.Line04) 
				m_Line04 = copyFrom.Line04;
			if (!copyFrom.IsNull.Line05) 
				m_Line05 = copyFrom.Line05;
			if (!copyFrom.IsNull.Name) 
				m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.NumExt) 
				m_NumExt = copyFrom.NumExt;
			if (!copyFrom.IsNull.NumInt) 
				m_NumInt = copyFrom.NumInt;
			if (!copyFrom.IsNull.Organisation) 
				m_Organisation = copyFrom.Organisation;
			if (!copyFrom.IsNull.PostCode) 
				m_PostCode = copyFrom.PostCode;
			if (!copyFrom.IsNull.ReferenceCode) 
				m_ReferenceCode = copyFrom.ReferenceCode;
			if (!copyFrom.IsNull.Sex) 
				m_Sex = copyFrom.Sex;
			if (!copyFrom.IsNull.Surname) 
				m_Surname = copyFrom.Surname;
			if (!copyFrom.IsNull.TelBusiness) 
				m_TelBusiness = copyFrom.TelBusiness;
			if (!copyFrom.IsNull.TelFax) 
				m_TelFax = copyFrom.TelFax;
			if (!copyFrom.IsNull.TelHome) 
				m_TelHome = copyFrom.TelHome;
			if (!copyFrom.IsNull.TelMobile) 
				m_TelMobile = copyFrom.TelMobile;
			if (!copyFrom.IsNull.TelOther) 
				m_TelOther = copyFrom.TelOther;
			if (!copyFrom.IsNull.Title) 
				m_Title = copyFrom.Title;
			if (!copyFrom.IsNull.VATIDNumber) 
				m_VATIDNumber = copyFrom.VATIDNumber;
			if (!copyFrom.IsNull.WebSite) 
				m_WebSite = copyFrom.WebSite;
		}


		public ContactDetailDataObject()
		{
		}


		/// <summary>
		/// Writes all thirty fields unconditionally in declaration order. Defaults left by the
		/// constructor therefore become real values on copyTo. For example, a BirthDate that was
		/// flagged null in the source arrives here as DateTime.MinValue.
		/// </summary>
		public void CopyBack(ContactDetail copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BirthDate = m_BirthDate;
			copyTo.BusinessesType = m_BusinessesType;
			copyTo.Comments = m_Comments;
			copyTo.EMailAddress = m_EMailAddress;
			copyTo.EMailAddress2 = m_EMailAddress2;
			copyTo.ExternalType = m_ExternalType;
			copyTo.Forename = m_Forename;
			copyTo.IDNumber = m_IDNumber;
			copyTo.LegalCertificate = m_LegalCertificate;
			copyTo.Line01 = m_Line01;
			copyTo.Line02 = m_Line02;
			copyTo.Line03 = m_Line03;
			copyTo.Line04 = m_Line04;
			copyTo.Line05 = m_Line05;
			copyTo.Name = m_Name;
			copyTo.NumExt = m_NumExt;
			copyTo.NumInt = m_NumInt;
			copyTo.Organisation = m_Organisation;
			copyTo.PostCode = m_PostCode;
			copyTo.ReferenceCode = m_ReferenceCode;
			copyTo.Sex = m_Sex;
			copyTo.Surname = m_Surname;
			copyTo.TelBusiness = m_TelBusiness;
			copyTo.TelFax = m_TelFax;
			copyTo.TelHome = m_TelHome;
			copyTo.TelMobile = m_TelMobile;
			copyTo.TelOther = m_TelOther;
			copyTo.Title = m_Title;
			copyTo.VATIDNumber = m_VATIDNumber;
			copyTo.WebSite = m_WebSite;
		}


		/// <summary>
		/// Holds default(DateTime), which is DateTime.MinValue, whenever the source BirthDate was
		/// flagged null or the object was built empty.
		/// </summary>
		private DateTime m_BirthDate;


		public  DateTime BirthDate
		{
			get { return m_BirthDate; }
			set { m_BirthDate = value; }
		}

		private string m_BusinessesType;


		public  string BusinessesType
		{
			get { return m_BusinessesType; }
			set { m_BusinessesType = value; }
		}

		private string m_Comments;


		public  string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}

		private string m_EMailAddress;


		public  string EMailAddress
		{
			get { return m_EMailAddress; }
			set { m_EMailAddress = value; }
		}

		private string m_EMailAddress2;


		public  string EMailAddress2
		{
			get { return m_EMailAddress2; }
			set { m_EMailAddress2 = value; }
		}

		private string m_ExternalType;


		public  string ExternalType
		{
			get { return m_ExternalType; }
			set { m_ExternalType = value; }
		}

		private string m_Forename;


		public  string Forename
		{
			get { return m_Forename; }
			set { m_Forename = value; }
		}

		private string m_IDNumber;


		public  string IDNumber
		{
			get { return m_IDNumber; }
			set { m_IDNumber = value; }
		}

		private string m_LegalCertificate;


		public  string LegalCertificate
		{
			get { return m_LegalCertificate; }
			set { m_LegalCertificate = value; }
		}

		private string m_Line01;


		public  string Line01
		{
			get { return m_Line01; }
			set { m_Line01 = value; }
		}

		private string m_Line02;


		public  string Line02
		{
			get { return m_Line02; }
			set { m_Line02 = value; }
		}

		private string m_Line03;


		public  string Line03
		{
			get { return m_Line03; }
			set { m_Line03 = value; }
		}

		private string m_Line04;


		public  string Line04
		{
			get { return m_Line04; }
			set { m_Line04 = value; }
		}

		private string m_Line05;


		public  string Line05
		{
			get { return m_Line05; }
			set { m_Line05 = value; }
		}

		private string m_Name;


		public  string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

		/// <summary>
		/// Holds 0 when not copied, and m_NumInt below behaves the same way. Readers cannot tell a
		/// missing number from a stored zero.
		/// </summary>
		private int m_NumExt;


		public  int NumExt
		{
			get { return m_NumExt; }
			set { m_NumExt = value; }
		}

		private int m_NumInt;


		public  int NumInt
		{
			get { return m_NumInt; }
			set { m_NumInt = value; }
		}

		private string m_Organisation;


		public  string Organisation
		{
			get { return m_Organisation; }
			set { m_Organisation = value; }
		}

		private string m_PostCode;


		public  string PostCode
		{
			get { return m_PostCode; }
			set { m_PostCode = value; }
		}

		private string m_ReferenceCode;


		public  string ReferenceCode
		{
			get { return m_ReferenceCode; }
			set { m_ReferenceCode = value; }
		}

		/// <summary>
		/// When not copied, this holds the SexEnum value whose underlying number is 0, whether or
		/// not a named member has that number.
		/// </summary>
		private SexEnum m_Sex;


		public  SexEnum Sex
		{
			get { return m_Sex; }
			set { m_Sex = value; }
		}

		private string m_Surname;


		public  string Surname
		{
			get { return m_Surname; }
			set { m_Surname = value; }
		}

		private string m_TelBusiness;


		public  string TelBusiness
		{
			get { return m_TelBusiness; }
			set { m_TelBusiness = value; }
		}

		private string m_TelFax;


		public  string TelFax
		{
			get { return m_TelFax; }
			set { m_TelFax = value; }
		}

		private string m_TelHome;


		public  string TelHome
		{
			get { return m_TelHome; }
			set { m_TelHome = value; }
		}

		private string m_TelMobile;


		public  string TelMobile
		{
			get { return m_TelMobile; }
			set { m_TelMobile = value; }
		}

		private string m_TelOther;


		public  string TelOther
		{
			get { return m_TelOther; }
			set { m_TelOther = value; }
		}

		private string m_Title;


		public  string Title
		{
			get { return m_Title; }
			set { m_Title = value; }
		}

		private string m_VATIDNumber;


		public  string VATIDNumber
		{
			get { return m_VATIDNumber; }
			set { m_VATIDNumber = value; }
		}

		private string m_WebSite;


		public  string WebSite
		{
			get { return m_WebSite; }
			set { m_WebSite = value; }
		}

	}
	#endregion


	#region  ControlDefinitionDataObject

	/// <summary>
	/// A detached copy of a ControlDefinition's identifier and its four string fields: label, name,
	/// description and form control name.
	/// </summary>
	[Serializable]
	public  class ControlDefinitionDataObject
	{

		private Guid m_OBID   = System.Guid.Empty; 
		public  Guid OBID
		{
			get { return m_OBID; } 
			set { m_OBID = value;}
		}


		/// <summary>
		/// Any of the four strings flagged null on the entity stays null here. A null copyFrom
		/// throws before anything is assigned.
		/// </summary>
		public ControlDefinitionDataObject(ControlDefinition copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.ControlLabel) 
				m_ControlLabel = copyFrom.ControlLabel;
			if (!copyFrom.IsNull.ControlName) 
				m_ControlName = copyFrom.ControlName;
			if (!copyFrom.IsNull.Description) 
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.FormControlName) 
				m_FormControlName = copyFrom.FormControlName;
		}


		public ControlDefinitionDataObject()
		{
		}


		/// <summary>
		/// Writes the identifier through OID and then all four strings, so a null held here
		/// replaces the entity's current value.
		/// </summary>
		public void CopyBack(ControlDefinition copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ControlLabel = m_ControlLabel;
			copyTo.ControlName = m_ControlName;
			copyTo.Description = m_Description;
			copyTo.FormControlName = m_FormControlName;
		}


		private string m_ControlLabel;


		public  string ControlLabel
		{
			get { return m_ControlLabel; }
			set { m_ControlLabel = value; }
		}

		private string m_ControlName;


		public  string ControlName
		{
			get { return m_ControlName; }
			set { m_ControlName = value; }
		}

		private string m_Description;


		public  string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		private string m_FormControlName;


		public  string FormControlName
		{
			get { return m_FormControlName; }
			set { m_FormControlName = value; }
		}

	}
	#endregion


	#region  ControlSetDataObject

	/// <summary>
	/// A detached copy of a ControlSet. It has six string fields (attribute name and value,
	/// condition, label, parent URL and selector) and one CsElementTypeEnum field.
	/// </summary>
	[Serializable]
	public  class ControlSetDataObject
	{

		private Guid m_OBID   = System.Guid.Empty; 
		public  Guid OBID
		{
			get { return m_OBID; } 
			set { m_OBID = value;}
		}


		/// <summary>
		/// Follows the same IsNull-gated copy as the other constructors. ElementType is a value
		/// type, so when it is flagged null it stays at the enum value numbered 0.
		/// </summary>
		public ControlSetDataObject(ControlSet copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AttributeName) 
				m_AttributeName = copyFrom.AttributeName;
			if (!copyFrom.IsNull.AttributeValue) 
				m_AttributeValue = copyFrom.AttributeValue;
			if (!copyFrom.IsNull.Condition) 
				m_Condition = copyFrom.Condition;
			if (!copyFrom.IsNull.ElementType) 
				m_ElementType = copyFrom.ElementType;
			if (!copyFrom.IsNull.Label) 
				m_Label = copyFrom.Label;
			if (!copyFrom.IsNull.ParentUrl) 
				m_ParentUrl = copyFrom.ParentUrl;
			if (!copyFrom.IsNull.Selector) 
				m_Selector = copyFrom.Selector;
		}


		public ControlSetDataObject()
		{
		}


		/// <summary>
		/// Writes all seven fields without checks. A null Selector or Condition held here, or the
		/// 0-valued ElementType default, therefore overwrites the target.
		/// </summary>
		public void CopyBack(ControlSet copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.AttributeName = m_AttributeName;
			copyTo.AttributeValue = m_AttributeValue;
			copyTo.Condition = m_Condition;
			copyTo.ElementType = m_ElementType;
			copyTo.Label = m_Label;
			copyTo.ParentUrl = m_ParentUrl;
			copyTo.Selector = m_Selector;
		}


		private string m_AttributeName;


		public  string AttributeName
		{
			get { return m_AttributeName; }
			set { m_AttributeName = value; }
		}

		private string m_AttributeValue;


		public  string AttributeValue
		{
			get { return m_AttributeValue; }
			set { m_AttributeValue = value; }
		}

		private string m_Condition;


		public  string Condition
		{
			get { return m_Condition; }
			set { m_Condition = value; }
		}

		/// <summary>
		/// Cannot represent null. Enum value 0 stands in both for "not copied" and for a real
		/// stored 0.
		/// </summary>
		private CsElementTypeEnum m_ElementType;


		public  CsElementTypeEnum ElementType
		{
			get { return m_ElementType; }
			set { m_ElementType = value; }
		}

		private string m_Label;


		public  string Label
		{
			get { return m_Label; }
			set { m_Label = value; }
		}

		private string m_ParentUrl;


		public  string ParentUrl
		{
			get { return m_ParentUrl; }
			set { m_ParentUrl = value; }
		}

		private string m_Selector;


		public  string Selector
		{
			get { return m_Selector; }
			set { m_Selector = value; }
		}

	}
	#endregion


	#region  CountryStateDataObject

	/// <summary>
	/// A detached copy of a CountryState's identifier, integer code, active flag and name.
	/// </summary>
	[Serializable]
	public  class CountryStateDataObject
	{

		private Guid m_OBID   = System.Guid.Empty; 
		public  Guid OBID
		{
			get { return m_OBID; } 
			set { m_OBID = value;}
		}


		/// <summary>
		/// Both value-typed fields lose their null state. IsNull.Code true leaves m_Code at 0, and
		/// IsNull.IsActive true leaves m_IsActive false, which is the same as an inactive state.
		/// </summary>
		public CountryStateDataObject(CountryState copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.Code) 
				m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.IsActive) 
				m_IsActive = copyFrom.IsActive;
			if (!copyFrom.IsNull.Name) 
				m_Name = copyFrom.Name;
		}


		public CountryStateDataObject()
		{
		}


		/// <summary>
		/// A round trip turns flagged-null values into defaults. For example, a CountryState with a
		/// null Code and a null IsActive passes through this object and comes back with Code 0 and
		/// IsActive false.
		/// </summary>
		public void CopyBack(CountryState copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.IsActive = m_IsActive;
			copyTo.Name = m_Name;
		}


		/// <summary>
		/// Holds 0 both when the entity's code was 0 and when it was flagged null.
		/// </summary>
		private int m_Code;


		public  int Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		/// <summary>
		/// Holds false both for an inactive entity and for one whose flag was null.
		/// </summary>
		private bool m_IsActive;


		public  bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}

		private string m_Name;


		public  string Name
		{
			get { return m_Name; }
			set { m_Name = value; }
		}

	}
	#endregion

}
