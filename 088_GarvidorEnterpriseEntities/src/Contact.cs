/*
 * Keeps a simple contact person: title, first name, surname, e-mail address and five telephone
 * numbers, each a string field in the inherited Attributes collection. The constructor registers
 * all nine fields before building IsNull over that collection. Every property reads with as
 * string, so a null or non-string value reads as null. A master association named
 * MasterList_SiteId is declared on the class, but no property here reads it.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "CONTAC", "ADMIN_NET")]
	[Association("Contact", "MasterList_SiteId", 1, AggregationType.Master)]
	[Serializable]
	public class Contact : DocumentEntity 
	{
		private ContactIsNull m_IsNull;
		public ContactIsNull IsNull
		{
			get { return m_IsNull;}
		}

		/// <summary>
		/// Phone fields pass 18, names and e-mail 45, and Title 20; ContactDetail registers the
		/// same numbers for its Surname, Title and phone fields, but registers its e-mail field as
		/// EMailAddress with 100.
		/// </summary>
		private void InitialiseAttributes()
		{
		    AddAttributeInfo("EmailAddress", 45, typeof(string));
		    AddAttributeInfo("FirstName", 45, typeof(string));
		    AddAttributeInfo("Surname", 45, typeof(string));
		    AddAttributeInfo("TelBusiness", 18, typeof(string));
		    AddAttributeInfo("TelFax", 18, typeof(string));
		    AddAttributeInfo("TelHome", 18, typeof(string));
		    AddAttributeInfo("TelMobile", 18, typeof(string));
		    AddAttributeInfo("TelOther", 18, typeof(string));
		    AddAttributeInfo("Title", 20, typeof(string));
		}

        public static class Attribute
        {
            public const string EmailAddress = "EmailAddress";
            public const string FirstName = "FirstName";
            public const string Surname = "Surname";
            public const string TelBusiness = "TelBusiness";
            public const string TelFax = "TelFax";
            public const string TelHome = "TelHome";
            public const string TelMobile = "TelMobile";
            public const string TelOther = "TelOther";
            public const string Title = "Title";
        }
		public Contact()
		{
			// All nine fields are registered before IsNull is created, so it receives the filled
			// Attributes collection.
			InitialiseAttributes();
			m_IsNull = new ContactIsNull(Attributes);
		}
		public string EmailAddress
		{
			// The key is spelt EmailAddress here while ContactDetail uses EMailAddress, so code
			// moving values between the two cannot share one Attribute constant.
			get { return Attributes["EmailAddress"].Value as string; }
			set { Attributes["EmailAddress"].Value = value; }
		}
		public string FirstName
		{
			get { return Attributes["FirstName"].Value as string; }
			set { Attributes["FirstName"].Value = value; }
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
	}
}
