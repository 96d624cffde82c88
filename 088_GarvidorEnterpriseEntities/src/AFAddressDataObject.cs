/*
 * Carries the values of one address record in plain fields so it can be serialized and passed
 * between layers. The copy constructor reads from an AFAddress, taking a value only when that
 * record's IsNull flag says it is set. CopyBack writes every field into a target AFAddress without
 * any check. A value that was null in the source therefore goes back as the field's type default:
 * null for strings, Guid.Empty, zero, false, or the enum's zero value. The parameterless
 * constructor lets a serializer build an empty object and fill it through the public setters.
 */
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities {
	/// <summary>
	/// Serializable DataObject for AFAddress
	///
	/// </summary>
	[Serializable]
	public class AFAddressDataObject {
		/// <summary>
		/// Record identifier. It is Guid.Empty when the object comes from the parameterless
		/// constructor, until the setter or the copy constructor assigns it.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty;
		private string m_Code;
		/// <summary>
		/// Value type with no null state. When the source flags Company_OBID as null, this stays
		/// Guid.Empty and CopyBack writes Guid.Empty.
		/// </summary>
		private Guid m_Company_OBID;
		private ContactTypeEnum m_ContactType;
		private string m_EMailAddress;
		private string m_EMailAddress2;
		private string m_Forename;
		private string m_IDNumber;
		/// <summary>
		/// When the source's IsLocal is null, this stays false, so an unset flag cannot be told
		/// apart from a real false.
		/// </summary>
		private bool m_IsLocal;
		private string m_LegalCertificate;
		private string m_Line01;
		private string m_Line02;
		private string m_Line03;
		private string m_Line04;
		private string m_Line05;
		private string m_Name;
		private string m_Notes;
		private string m_Organisation;
		private string m_PostCode;
		private string m_ReferenceCode;
		private string m_Surname;
		private string m_TelBusiness;
		private string m_TelFax;
		private string m_TelHome;
		private string m_TelMobile;
		private string m_TelOther;
		private string m_Title;
		private string m_VatIDNumber;
		/// <summary>
		/// Stays 0 when the source value is null. For example, a source with no WorkproviderCode
		/// writes back 0, the same as one that really held 0.
		/// </summary>
		private int m_WorkproviderCode;
		
		/// <summary>
		/// Returns the Name property, which is null when the source Name was null or was never set.
		/// </summary>
		public override string ToString() {

			return Name;

		}

		/// <summary>
		/// Has a public setter so a serializer can restore the identifier on an object built by the
		/// parameterless constructor.
		/// </summary>
		public System.Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Copy from a Entity
		///
		/// </summary>
		/// <param name="copyFrom">Copy From original Entity</param>
		public AFAddressDataObject(AFAddress copyFrom) {
			// copy data 
			m_OBID = copyFrom.OBID;
			// OBID above is copied without a null check. Each field from here on is copied only
			// when its IsNull flag is false, so null source values leave the field at its default.
			// For example, a null Forename keeps m_Forename null, and a null ContactType keeps the
			// enum at its zero value.
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Company_OBID) m_Company_OBID = copyFrom.Company_OBID;
			if (!copyFrom.IsNull.ContactType) m_ContactType = copyFrom.ContactType;
			if (!copyFrom.IsNull.EMailAddress) m_EMailAddress = copyFrom.EMailAddress;
			if (!copyFrom.IsNull.EMailAddress2) m_EMailAddress2 = copyFrom.EMailAddress2;
			if (!copyFrom.IsNull.Forename) m_Forename = copyFrom.Forename;
			if (!copyFrom.IsNull.IDNumber) m_IDNumber = copyFrom.IDNumber;
			// Bool and int fields lose the null state here, because their defaults are
			// indistinguishable from real values.
			if (!copyFrom.IsNull.IsLocal) m_IsLocal = copyFrom.IsLocal;
			if (!copyFrom.IsNull.LegalCertificate) m_LegalCertificate = copyFrom.LegalCertificate;
			if (!copyFrom.IsNull.Line01) m_Line01 = copyFrom.Line01;
			if (!copyFrom.IsNull.Line02) m_Line02 = copyFrom.Line02;
			if (!copyFrom.IsNull.Line03) m_Line03 = copyFrom.Line03;
			if (!copyFrom.IsNull.Line04) m_Line04 = copyFrom.Line04;
			if (!copyFrom.IsNull.Line05) m_Line05 = copyFrom.Line05;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if (!copyFrom.IsNull.Organisation) m_Organisation = copyFrom.Organisation;
			if (!copyFrom.IsNull.PostCode) m_PostCode = copyFrom.PostCode;
			if (!copyFrom.IsNull.ReferenceCode) m_ReferenceCode = copyFrom.ReferenceCode;
			if (!copyFrom.IsNull.Surname) m_Surname = copyFrom.Surname;
			if (!copyFrom.IsNull.TelBusiness) m_TelBusiness = copyFrom.TelBusiness;
			if (!copyFrom.IsNull.TelFax) m_TelFax = copyFrom.TelFax;
			if (!copyFrom.IsNull.TelHome) m_TelHome = copyFrom.TelHome;
			if (!copyFrom.IsNull.TelMobile) m_TelMobile = copyFrom.TelMobile;
			if (!copyFrom.IsNull.TelOther) m_TelOther = copyFrom.TelOther;
			if (!copyFrom.IsNull.Title) m_Title = copyFrom.Title;
			if (!copyFrom.IsNull.VatIDNumber) m_VatIDNumber = copyFrom.VatIDNumber;
			// This is the last conditional copy. Any field added to the class needs a matching
			// line here and in CopyBack, or it will not travel in either direction.
			if (!copyFrom.IsNull.WorkproviderCode) m_WorkproviderCode = copyFrom.WorkproviderCode;
			
		}


		/// <summary>
		///  Constructor used by serializer
		///
		/// </summary>
		public AFAddressDataObject() {}

		/// <summary>
		/// Copy back to Entity
		///
		/// </summary>
		/// <param name="copyTo">Original Entity</param>
		public void CopyBack(AFAddress copyTo) {
			// Sets the identifier through the target's OID member, so copyTo and copyTo.OID must
			// both reference objects or this line throws before any other field is written.
			copyTo.OID.OBID = m_OBID;
			// From here every field is assigned unconditionally, overwriting whatever the target
			// held. For example, a target with Code "A1" and a transfer object built from a record
			// whose Code was null ends with Code null.
			copyTo.Code = m_Code;
			// When unset, this writes Guid.Empty rather than leaving the target's company
			// reference alone.
			copyTo.Company_OBID = m_Company_OBID;
			copyTo.ContactType = m_ContactType;
			copyTo.EMailAddress = m_EMailAddress;
			copyTo.EMailAddress2 = m_EMailAddress2;
			copyTo.Forename = m_Forename;
			copyTo.IDNumber = m_IDNumber;
			// Writes false when the transfer object was built from a record whose IsLocal was
			// null.
			copyTo.IsLocal = m_IsLocal;
			copyTo.LegalCertificate = m_LegalCertificate;
			copyTo.Line01 = m_Line01;
			copyTo.Line02 = m_Line02;
			copyTo.Line03 = m_Line03;
			copyTo.Line04 = m_Line04;
			copyTo.Line05 = m_Line05;
			copyTo.Name = m_Name;
			copyTo.Notes = m_Notes;
			copyTo.Organisation = m_Organisation;
			copyTo.PostCode = m_PostCode;
			copyTo.ReferenceCode = m_ReferenceCode;
			copyTo.Surname = m_Surname;
			copyTo.TelBusiness = m_TelBusiness;
			copyTo.TelFax = m_TelFax;
			copyTo.TelHome = m_TelHome;
			copyTo.TelMobile = m_TelMobile;
			copyTo.TelOther = m_TelOther;
			copyTo.Title = m_Title;
			copyTo.VatIDNumber = m_VatIDNumber;
			// Writes 0 when the value was never set. The order of these assignments matters only
			// if AFAddress setters depend on each other.
			copyTo.WorkproviderCode = m_WorkproviderCode;
			
		}

		/// <summary>
		/// Getter/Setter for Code
		///
		/// </summary>
		public string Code {

			get { return m_Code; }
			set { m_Code = value; }
		}
		/// <summary>
		/// Getter/Setter for Company_OBID
		///
		/// </summary>
		public Guid Company_OBID {

			// The setter accepts Guid.Empty with no check; CopyBack passes it on as it stands.
			get { return m_Company_OBID; }
			set { m_Company_OBID = value; }
		}
		/// <summary>
		/// Getter/Setter for ContactType
		///
		/// </summary>
		public ContactTypeEnum ContactType {

			// No range check: any integer cast to ContactTypeEnum is stored and later written
			// back.
			get { return m_ContactType; }
			set { m_ContactType = value; }
		}
		/// <summary>
		/// Getter/Setter for EMailAddress
		///
		/// </summary>
		public string EMailAddress {

			get { return m_EMailAddress; }
			set { m_EMailAddress = value; }
		}
		/// <summary>
		/// Getter/Setter for EMailAddress2
		///
		/// </summary>
		public string EMailAddress2 {

			get { return m_EMailAddress2; }
			set { m_EMailAddress2 = value; }
		}
		/// <summary>
		/// Getter/Setter for Forename
		///
		/// </summary>
		public string Forename {

			get { return m_Forename; }
			set { m_Forename = value; }
		}
		/// <summary>
		/// Getter/Setter for IDNumber
		///
		/// </summary>
		public string IDNumber {

			get { return m_IDNumber; }
			set { m_IDNumber = value; }
		}
		/// <summary>
		/// Getter/Setter for IsLocal
		///
		/// </summary>
		public bool IsLocal {

			// A serializer restores the value through this setter; a missing element leaves it
			// false.
			get { return m_IsLocal; }
			set { m_IsLocal = value; }
		}
		/// <summary>
		/// Getter/Setter for LegalCertificate
		///
		/// </summary>
		public string LegalCertificate {

			get { return m_LegalCertificate; }
			set { m_LegalCertificate = value; }
		}
		/// <summary>
		/// Getter/Setter for Line01
		///
		/// </summary>
		public string Line01 {

			get { return m_Line01; }
			set { m_Line01 = value; }
		}
		/// <summary>
		/// Getter/Setter for Line02
		///
		/// </summary>
		public string Line02 {

			get { return m_Line02; }
			set { m_Line02 = value; }
		}
		/// <summary>
		/// Getter/Setter for Line03
		///
		/// </summary>
		public string Line03 {

			get { return m_Line03; }
			set { m_Line03 = value; }
		}
		/// <summary>
		/// Getter/Setter for Line04
		///
		/// </summary>
		public string Line04 {

			get { return m_Line04; }
			set { m_Line04 = value; }
		}
		/// <summary>
		/// Getter/Setter for Line05
		///
		/// </summary>
		public string Line05 {

			get { return m_Line05; }
			set { m_Line05 = value; }
		}
		/// <summary>
		/// Getter/Setter for Name
		///
		/// </summary>
		public string Name {

			// Also feeds ToString, so a null here makes ToString return null.
			get { return m_Name; }
			set { m_Name = value; }
		}
		/// <summary>
		/// Getter/Setter for Notes
		///
		/// </summary>
		public string Notes {

			get { return m_Notes; }
			set { m_Notes = value; }
		}
		/// <summary>
		/// Getter/Setter for Organisation
		///
		/// </summary>
		public string Organisation {

			get { return m_Organisation; }
			set { m_Organisation = value; }
		}
		/// <summary>
		/// Getter/Setter for PostCode
		///
		/// </summary>
		public string PostCode {

			// Stored as given, with no format or length check.
			get { return m_PostCode; }
			set { m_PostCode = value; }
		}
		/// <summary>
		/// Getter/Setter for ReferenceCode
		///
		/// </summary>
		public string ReferenceCode {

			get { return m_ReferenceCode; }
			set { m_ReferenceCode = value; }
		}
		/// <summary>
		/// Getter/Setter for Surname
		///
		/// </summary>
		public string Surname {

			get { return m_Surname; }
			set { m_Surname = value; }
		}
		/// <summary>
		/// Getter/Setter for TelBusiness
		///
		/// </summary>
		public string TelBusiness {

			get { return m_TelBusiness; }
			set { m_TelBusiness = value; }
		}
		/// <summary>
		/// Getter/Setter for TelFax
		///
		/// </summary>
		public string TelFax {

			get { return m_TelFax; }
			set { m_TelFax = value; }
		}
		/// <summary>
		/// Getter/Setter for TelHome
		///
		/// </summary>
		public string TelHome {

			get { return m_TelHome; }
			set { m_TelHome = value; }
		}
		/// <summary>
		/// Getter/Setter for TelMobile
		///
		/// </summary>
		public string TelMobile {

			get { return m_TelMobile; }
			set { m_TelMobile = value; }
		}
		/// <summary>
		/// Getter/Setter for TelOther
		///
		/// </summary>
		public string TelOther {

			get { return m_TelOther; }
			set { m_TelOther = value; }
		}
		/// <summary>
		/// Getter/Setter for Title
		///
		/// </summary>
		public string Title {

			get { return m_Title; }
			set { m_Title = value; }
		}
		/// <summary>
		/// Getter/Setter for VatIDNumber
		///
		/// </summary>
		public string VatIDNumber {

			// Stored as given and written back as given.
			get { return m_VatIDNumber; }
			set { m_VatIDNumber = value; }
		}
		/// <summary>
		/// Getter/Setter for WorkproviderCode
		///
		/// </summary>
		public int WorkproviderCode {

			// Written back by CopyBack unchanged, including 0 for an unset value.
			get { return m_WorkproviderCode; }
			set { m_WorkproviderCode = value; }
		}

	}

}
