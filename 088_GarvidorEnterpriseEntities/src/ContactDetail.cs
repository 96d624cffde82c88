/*
 * Holds a contact's full details: names, birth date, sex, identity and VAT numbers, two e-mail
 * addresses, Line01 to Line05 with a post code, two numeric fields, telephones, web site and
 * comments. All thirty fields live in the inherited Attributes collection and are reached through
 * properties keyed by the names registered in InitialiseAttributes, with the Attribute class
 * repeating those names as constants. The class is marked Versioned and declares one shared
 * association named POC, which no property here exposes. The constructor registers the fields
 * before it builds IsNull over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Unlike Contact it passes no third PersistenceInfo argument, and it is marked Versioned.
	/// </summary>
	[PersistenceInfo("OBID", "CONDET")]
	[Versioned]
	[Association("ContactDetail", "POC", 1, AggregationType.Shared)]
	[Serializable]
	public class ContactDetail : DocumentEntity 
	{
		private ContactDetailIsNull m_IsNull;
		public ContactDetailIsNull IsNull
		{
			get { return m_IsNull;}
		}

		private void InitialiseAttributes()
		{
		    // String fields each pass their own number, from 8 for PostCode to 1000 for Comments,
		    // while BirthDate, NumExt, NumInt and Sex pass 0. Renaming a key here means renaming
		    // the Attribute constant and the property's lookup too, since all three must name the
		    // same entry.
		    AddAttributeInfo("BirthDate", 0, typeof(DateTime));
		    AddAttributeInfo("BusinessesType", 255, typeof(string));
		    AddAttributeInfo("Comments", 1000, typeof(string));
		    AddAttributeInfo("EMailAddress", 100, typeof(string));
		    AddAttributeInfo("EMailAddress2", 100, typeof(string));
		    AddAttributeInfo("ExternalType", 255, typeof(string));
		    AddAttributeInfo("Forename", 45, typeof(string));
		    AddAttributeInfo("IDNumber", 50, typeof(string));
		    AddAttributeInfo("LegalCertificate", 20, typeof(string));
		    // Line01 passes 500 while Line02 to Line05 pass 80, so the first line is registered
		    // with a much larger number than the rest.
		    AddAttributeInfo("Line01", 500, typeof(string));
		    AddAttributeInfo("Line02", 80, typeof(string));
		    AddAttributeInfo("Line03", 80, typeof(string));
		    AddAttributeInfo("Line04", 80, typeof(string));
		    AddAttributeInfo("Line05", 80, typeof(string));
		    AddAttributeInfo("Name", 100, typeof(string));
		    AddAttributeInfo("NumExt", 0, typeof(int));
		    AddAttributeInfo("NumInt", 0, typeof(int));
		    AddAttributeInfo("Organisation", 128, typeof(string));
		    AddAttributeInfo("PostCode", 8, typeof(string));
		    AddAttributeInfo("ReferenceCode", 20, typeof(string));
		    AddAttributeInfo("Sex", 0, typeof(SexEnum));
		    AddAttributeInfo("Surname", 45, typeof(string));
		    AddAttributeInfo("TelBusiness", 18, typeof(string));
		    AddAttributeInfo("TelFax", 18, typeof(string));
		    AddAttributeInfo("TelHome", 18, typeof(string));
		    AddAttributeInfo("TelMobile", 18, typeof(string));
		    AddAttributeInfo("TelOther", 18, typeof(string));
		    AddAttributeInfo("Title", 20, typeof(string));
		    AddAttributeInfo("VATIDNumber", 15, typeof(string));
		    AddAttributeInfo("WebSite", 100, typeof(string));
		}

        public static class Attribute
        {
            public const string BirthDate = "BirthDate";
            public const string BusinessesType = "BusinessesType";
            public const string Comments = "Comments";
            public const string EMailAddress = "EMailAddress";
            public const string EMailAddress2 = "EMailAddress2";
            public const string ExternalType = "ExternalType";
            public const string Forename = "Forename";
            public const string IDNumber = "IDNumber";
            public const string LegalCertificate = "LegalCertificate";
            public const string Line01 = "Line01";
            public const string Line02 = "Line02";
            public const string Line03 = "Line03";
            public const string Line04 = "Line04";
            public const string Line05 = "Line05";
            public const string Name = "Name";
            public const string NumExt = "NumExt";
            public const string NumInt = "NumInt";
            public const string Organisation = "Organisation";
            public const string PostCode = "PostCode";
            public const string ReferenceCode = "ReferenceCode";
            public const string Sex = "Sex";
            public const string Surname = "Surname";
            public const string TelBusiness = "TelBusiness";
            public const string TelFax = "TelFax";
            public const string TelHome = "TelHome";
            public const string TelMobile = "TelMobile";
            public const string TelOther = "TelOther";
            public const string Title = "Title";
            public const string VATIDNumber = "VATIDNumber";
            public const string WebSite = "WebSite";
        }
		public ContactDetail()
		{
			// Registering all thirty fields first means IsNull is built over a collection that
			// already holds every entry.
			InitialiseAttributes();
			m_IsNull = new ContactDetailIsNull(Attributes);
		}

		public DateTime BirthDate
		{
			// BirthDate, NumExt, NumInt and Sex are unboxed with casts, so each throws on read
			// while its entry holds null; the string properties use as and return null instead.
			get { return (DateTime) Attributes["BirthDate"].Value; }
			set { Attributes["BirthDate"].Value = value; }
		}
		
		public string BusinessesType
		{
			get { return Attributes["BusinessesType"].Value as string; }
			set { Attributes["BusinessesType"].Value = value; }
		}
		
		public string Comments
		{
			get { return Attributes["Comments"].Value as string; }
			set { Attributes["Comments"].Value = value; }
		}
		
		public string EMailAddress
		{
			// EMailAddress and EMailAddress2 are separate entries, both registered with 100;
			// nothing here copies one to the other or requires the first before the second.
			get { return Attributes["EMailAddress"].Value as string; }
			set { Attributes["EMailAddress"].Value = value; }
		}
		
		public string EMailAddress2
		{
			get { return Attributes["EMailAddress2"].Value as string; }
			set { Attributes["EMailAddress2"].Value = value; }
		}
		
		public string ExternalType
		{
			get { return Attributes["ExternalType"].Value as string; }
			set { Attributes["ExternalType"].Value = value; }
		}
		
		public string Forename
		{
			get { return Attributes["Forename"].Value as string; }
			set { Attributes["Forename"].Value = value; }
		}
		
		public string IDNumber
		{
			get { return Attributes["IDNumber"].Value as string; }
			set { Attributes["IDNumber"].Value = value; }
		}
		
		public string LegalCertificate
		{
			get { return Attributes["LegalCertificate"].Value as string; }
			set { Attributes["LegalCertificate"].Value = value; }
		}
		
		public string Line01
		{
			get { return Attributes["Line01"].Value as string; }
			set { Attributes["Line01"].Value = value; }
		}
		
		public string Line02
		{
			get { return Attributes["Line02"].Value as string; }
			set { Attributes["Line02"].Value = value; }
		}
		
		public string Line03
		{
			get { return Attributes["Line03"].Value as string; }
			set { Attributes["Line03"].Value = value; }
		}
		
		public string Line04
		{
			get { return Attributes["Line04"].Value as string; }
			set { Attributes["Line04"].Value = value; }
		}
		
		public string Line05
		{
			get { return Attributes["Line05"].Value as string; }
			set { Attributes["Line05"].Value = value; }
		}
		
		public string Name
		{
			// Name is a separate entry from Forename and Surname; the class does not build it from
			// them or keep them in step.
			get { return Attributes["Name"].Value as string; }
			set { Attributes["Name"].Value = value; }
		}
		
		public int NumExt
		{
			get { return (int) Attributes["NumExt"].Value; }
			set { Attributes["NumExt"].Value = value; }
		}
		
		public int NumInt
		{
			get { return (int) Attributes["NumInt"].Value; }
			set { Attributes["NumInt"].Value = value; }
		}
		
		public string Organisation
		{
			get { return Attributes["Organisation"].Value as string; }
			set { Attributes["Organisation"].Value = value; }
		}
		
		public string PostCode
		{
			get { return Attributes["PostCode"].Value as string; }
			set { Attributes["PostCode"].Value = value; }
		}
		
		public string ReferenceCode
		{
			get { return Attributes["ReferenceCode"].Value as string; }
			set { Attributes["ReferenceCode"].Value = value; }
		}
		
		public SexEnum Sex
		{
			// The stored object is cast straight to SexEnum, and the setter stores the enum value
			// as given.
			get { return (SexEnum) Attributes["Sex"].Value; }
			set { Attributes["Sex"].Value = value; }
		}
		
		public string Surname
		{
			get { return Attributes["Surname"].Value as string; }
			set { Attributes["Surname"].Value = value; }
		}
		
		public string TelBusiness
		{
			get { return Attributes["TelBusiness"].Value as string; }
			set { Attributes["TelBusiness"].Value = value; }
		}
		
		public string TelFax
		{
			get { return Attributes["TelFax"].Value as string; }
			set { Attributes["TelFax"].Value = value; }
		}
		
		public string TelHome
		{
			get { return Attributes["TelHome"].Value as string; }
			set { Attributes["TelHome"].Value = value; }
		}
		
		public string TelMobile
		{
			get { return Attributes["TelMobile"].Value as string; }
			set { Attributes["TelMobile"].Value = value; }
		}
		
		public string TelOther
		{
			get { return Attributes["TelOther"].Value as string; }
			set { Attributes["TelOther"].Value = value; }
		}
		
		public string Title
		{
			get { return Attributes["Title"].Value as string; }
			set { Attributes["Title"].Value = value; }
		}
		
		public string VATIDNumber
		{
			// VATIDNumber is registered with 15 and IDNumber with 50; neither property trims or
			// checks the value, which is stored exactly as assigned.
			get { return Attributes["VATIDNumber"].Value as string; }
			set { Attributes["VATIDNumber"].Value = value; }
		}
		
		public string WebSite
		{
			get { return Attributes["WebSite"].Value as string; }
			set { Attributes["WebSite"].Value = value; }
		}
	}
}
