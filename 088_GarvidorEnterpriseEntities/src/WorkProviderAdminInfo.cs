/*
 * Holds a work provider administrator's record as 34 named attributes in the base entity's
 * attribute collection: address and contact strings, company names, login details, dates, counters
 * and terminal identifiers. Unlike the workflow entities, the class carries no persistence or
 * association attributes and exposes no linked entities, only attribute-backed properties. The
 * constructor registers every attribute and then builds the IsNull helper over the filled
 * collection. Each property after that reads or writes using a key from the nested Attribute
 * class.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{	
	[Serializable]
	public class WorkProviderAdminInfo : DocumentEntity
	{
		#region null & initialization methods
		/// <summary>
		/// Created once in the constructor and never reassigned in this class, so IsNull returns
		/// the same helper bound to this instance's attributes on every call.
		/// </summary>
		private WorkProviderAdminInfoIsNull m_IsNull = null;

		public WorkProviderAdminInfoIsNull IsNull
		{
			get {return(m_IsNull);}
		}

		/// <summary>
		/// Every string attribute passes a nonzero number: 45 for address lines, 18 for telephone
		/// numbers, 8 for HexId and TerminalId, and 255 for the company fields. Every DateTime, int
		/// and bool attribute passes 0.
		/// </summary>
		private void InitialiseAttributes()
		{
			base.AddAttributeInfo(Attribute.AddressLine1, 45, typeof(string));
			base.AddAttributeInfo(Attribute.AddressLine2, 45, typeof(string));
			base.AddAttributeInfo(Attribute.AddressLine3, 45, typeof(string));
			base.AddAttributeInfo(Attribute.AddressLine4, 45, typeof(string));
			base.AddAttributeInfo(Attribute.AddressLine5, 45, typeof(string));
			base.AddAttributeInfo(Attribute.AkaName, 255, typeof(string));
			base.AddAttributeInfo(Attribute.CompanyEmail, 255, typeof(string));
			base.AddAttributeInfo(Attribute.CompanyFirstName, 255, typeof(string));
			base.AddAttributeInfo(Attribute.CompanyLastName, 255, typeof(string));
			base.AddAttributeInfo(Attribute.CompanyName, 255, typeof(string));
			base.AddAttributeInfo(Attribute.ContactEmailAddress, 45, typeof(string));
			base.AddAttributeInfo(Attribute.ContactFirstName, 45, typeof(string));
			base.AddAttributeInfo(Attribute.ContactSurName, 45, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTelBusiness, 18, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTelFax, 18, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTelHome, 18, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTelMobile, 18, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTelOther, 18, typeof(string));
			base.AddAttributeInfo(Attribute.ContactTitle, 20, typeof(string));
			// DateAdded and DateAdded_1 are two separate attributes under distinct keys, and the
			// properties further down read and write each one independently.
			base.AddAttributeInfo(Attribute.DateAdded, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.DateAdded_1, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.Description, 255, typeof(string));
			base.AddAttributeInfo(Attribute.HexId, 8, typeof(string));
			base.AddAttributeInfo(Attribute.IncorrectLoginCount, 0, typeof(int));
			base.AddAttributeInfo(Attribute.ISCoAdministrator, 0, typeof(bool));
			// Login_Name passes 25, a figure no other attribute in this class uses.
			base.AddAttributeInfo(Attribute.Login_Name, 25, typeof(string));
			base.AddAttributeInfo(Attribute.MuaMaxWordLoad, 0, typeof(int));
			base.AddAttributeInfo(Attribute.PassWordExpiry, 0, typeof(DateTime));
			base.AddAttributeInfo(Attribute.PostCode, 20, typeof(string));
			base.AddAttributeInfo(Attribute.SiteId, 255, typeof(string));
			base.AddAttributeInfo(Attribute.StateCode, 0, typeof(int));
			base.AddAttributeInfo(Attribute.StateName, 20, typeof(string));
			base.AddAttributeInfo(Attribute.TerminalId, 8, typeof(string));
			base.AddAttributeInfo(Attribute.TerminalIdStatus, 0, typeof(int));
		}
		#endregion			
		/// <summary>
		/// Attributes are registered before the IsNull helper is created, so the helper receives
		/// the collection with all 34 entries already present.
		/// </summary>
		public WorkProviderAdminInfo()
		{
			InitialiseAttributes();
			m_IsNull = new WorkProviderAdminInfoIsNull(this.Attributes);
		}

		/// <summary>
		/// Each constant equals its own identifier and serves both as the registration name in
		/// InitialiseAttributes and as the lookup key in the matching property. Changing one of
		/// these without the other two would make the property look up a name that was never
		/// registered.
		/// </summary>
		public static class Attribute
		{
			public const string AddressLine1 = "AddressLine1";
			public const string AddressLine2 = "AddressLine2";
			public const string AddressLine3 = "AddressLine3";
			public const string AddressLine4 = "AddressLine4";
			public const string AddressLine5 = "AddressLine5";
			public const string AkaName = "AkaName";
			public const string CompanyEmail = "CompanyEmail";
			public const string CompanyFirstName = "CompanyFirstName";
			public const string CompanyLastName = "CompanyLastName";
			public const string CompanyName = "CompanyName";
			public const string ContactEmailAddress = "ContactEmailAddress";
			public const string ContactFirstName = "ContactFirstName";
			public const string ContactSurName = "ContactSurName";
			public const string ContactTelBusiness = "ContactTelBusiness";
			public const string ContactTelFax = "ContactTelFax";
			public const string ContactTelHome = "ContactTelHome";
			public const string ContactTelMobile = "ContactTelMobile";
			public const string ContactTelOther = "ContactTelOther";
			public const string ContactTitle = "ContactTitle";
			public const string DateAdded = "DateAdded";
			public const string DateAdded_1 = "DateAdded_1";
			public const string Description = "Description";
			public const string HexId = "HexId";
			public const string IncorrectLoginCount = "IncorrectLoginCount";
			public const string ISCoAdministrator = "ISCoAdministrator";
			public const string Login_Name = "Login_Name";
			public const string MuaMaxWordLoad = "MuaMaxWordLoad";
			public const string PassWordExpiry = "PassWordExpiry";
			public const string PostCode = "PostCode";
			public const string SiteId = "SiteId";
			public const string StateCode = "StateCode";
			public const string StateName = "StateName";
			public const string TerminalId = "TerminalId";
			public const string TerminalIdStatus = "TerminalIdStatus";
		}

		#region properties
		/// <summary>
		/// String getters use as string, so a null value or a value of another type comes back as
		/// null instead of throwing.
		/// </summary>
		public string AddressLine1	{
			get	{return(Attributes[Attribute.AddressLine1].Value as string);}
			set	{Attributes[Attribute.AddressLine1].Value = value;}
		}

		public string AddressLine2	{
			get	{return(Attributes[Attribute.AddressLine2].Value as string);}
			set	{Attributes[Attribute.AddressLine2].Value = value;}
		}

		public string AddressLine3	{
			get	{return(Attributes[Attribute.AddressLine3].Value as string);}
			set	{Attributes[Attribute.AddressLine3].Value = value;}
		}

		public string AddressLine4	{
			get	{return(Attributes[Attribute.AddressLine4].Value as string);}
			set	{Attributes[Attribute.AddressLine4].Value = value;}
		}

		public string AddressLine5	{
			get	{return(Attributes[Attribute.AddressLine5].Value as string);}
			set	{Attributes[Attribute.AddressLine5].Value = value;}
		}

		public string AkaName	{
			get	{return(Attributes[Attribute.AkaName].Value as string);}
			set	{Attributes[Attribute.AkaName].Value = value;}
		}

		public string CompanyEmail	{
			get	{return(Attributes[Attribute.CompanyEmail].Value as string);}
			set	{Attributes[Attribute.CompanyEmail].Value = value;}
		}

		public string CompanyFirstName	{
			get	{return(Attributes[Attribute.CompanyFirstName].Value as string);}
			set	{Attributes[Attribute.CompanyFirstName].Value = value;}
		}

		public string CompanyLastName	{
			get	{return(Attributes[Attribute.CompanyLastName].Value as string);}
			set	{Attributes[Attribute.CompanyLastName].Value = value;}
		}

		public string CompanyName	{
			get	{return(Attributes[Attribute.CompanyName].Value as string);}
			set	{Attributes[Attribute.CompanyName].Value = value;}
		}

		public string ContactEmailAddress	{
			get	{return(Attributes[Attribute.ContactEmailAddress].Value as string);}
			set	{Attributes[Attribute.ContactEmailAddress].Value = value;}
		}

		public string ContactFirstName	{
			get	{return(Attributes[Attribute.ContactFirstName].Value as string);}
			set	{Attributes[Attribute.ContactFirstName].Value = value;}
		}

		public string ContactSurName	{
			get	{return(Attributes[Attribute.ContactSurName].Value as string);}
			set	{Attributes[Attribute.ContactSurName].Value = value;}
		}

		public string ContactTelBusiness	{
			get	{return(Attributes[Attribute.ContactTelBusiness].Value as string);}
			set	{Attributes[Attribute.ContactTelBusiness].Value = value;}
		}

		public string ContactTelFax	{
			get	{return(Attributes[Attribute.ContactTelFax].Value as string);}
			set	{Attributes[Attribute.ContactTelFax].Value = value;}
		}

		public string ContactTelHome	{
			get	{return(Attributes[Attribute.ContactTelHome].Value as string);}
			set	{Attributes[Attribute.ContactTelHome].Value = value;}
		}

		public string ContactTelMobile	{
			get	{return(Attributes[Attribute.ContactTelMobile].Value as string);}
			set	{Attributes[Attribute.ContactTelMobile].Value = value;}
		}

		public string ContactTelOther	{
			get	{return(Attributes[Attribute.ContactTelOther].Value as string);}
			set	{Attributes[Attribute.ContactTelOther].Value = value;}
		}

		public string ContactTitle	{
			get	{return(Attributes[Attribute.ContactTitle].Value as string);}
			set	{Attributes[Attribute.ContactTitle].Value = value;}
		}

		public DateTime DateAdded	{
			// DateTime getters unbox with a direct cast. If the attribute's Value is null, the
			// cast throws NullReferenceException, and a boxed value of another type throws
			// InvalidCastException.
			get	{return((DateTime)Attributes[Attribute.DateAdded].Value);}
			set	{Attributes[Attribute.DateAdded].Value = value;}
		}

		public DateTime DateAdded_1	{
			get	{return((DateTime)Attributes[Attribute.DateAdded_1].Value);}
			set	{Attributes[Attribute.DateAdded_1].Value = value;}
		}

		/// <summary>
		/// Description is registered with 255, unlike the 45 used by the address lines.
		/// </summary>
		public string Description	{
			get	{return(Attributes[Attribute.Description].Value as string);}
			set	{Attributes[Attribute.Description].Value = value;}
		}

		public string HexId	{
			get	{return(Attributes[Attribute.HexId].Value as string);}
			set	{Attributes[Attribute.HexId].Value = value;}
		}

		public int IncorrectLoginCount	{
			// IncorrectLoginCount is stored and returned as is. This class does no incrementing,
			// resetting or range checking, so callers own those updates.
			get	{return((int)Attributes[Attribute.IncorrectLoginCount].Value);}
			set	{Attributes[Attribute.IncorrectLoginCount].Value = value;}
		}

		public bool ISCoAdministrator	{
			// The same unboxing rule applies as in the int and DateTime getters: a null Value
			// throws rather than reading as false.
			get	{return((bool)Attributes[Attribute.ISCoAdministrator].Value);}
			set	{Attributes[Attribute.ISCoAdministrator].Value = value;}
		}

		public string Login_Name	{
			get	{return(Attributes[Attribute.Login_Name].Value as string);}
			set	{Attributes[Attribute.Login_Name].Value = value;}
		}

		public int MuaMaxWordLoad	{
			// The setter accepts any int, including negatives, and no limit is enforced here.
			get	{return((int)Attributes[Attribute.MuaMaxWordLoad].Value);}
			set	{Attributes[Attribute.MuaMaxWordLoad].Value = value;}
		}

		public DateTime PassWordExpiry	{
			// PassWordExpiry is only stored, and nothing in this class compares it with the
			// current time.
			get	{return((DateTime)Attributes[Attribute.PassWordExpiry].Value);}
			set	{Attributes[Attribute.PassWordExpiry].Value = value;}
		}

		public string PostCode	{
			get	{return(Attributes[Attribute.PostCode].Value as string);}
			set	{Attributes[Attribute.PostCode].Value = value;}
		}

		public string SiteId	{
			get	{return(Attributes[Attribute.SiteId].Value as string);}
			set	{Attributes[Attribute.SiteId].Value = value;}
		}

		public int StateCode	{
			// StateCode and StateName are independent attributes, so setting one does not update
			// the other.
			get	{return((int)Attributes[Attribute.StateCode].Value);}
			set	{Attributes[Attribute.StateCode].Value = value;}
		}

		public string StateName	{
			get	{return(Attributes[Attribute.StateName].Value as string);}
			set	{Attributes[Attribute.StateName].Value = value;}
		}

		public string TerminalId	{
			// TerminalId is registered with the number 8, the same as HexId. The setter performs
			// no length check of its own.
			get	{return(Attributes[Attribute.TerminalId].Value as string);}
			set	{Attributes[Attribute.TerminalId].Value = value;}
		}

		public int TerminalIdStatus	{
			// TerminalIdStatus is a plain int with no enum behind it here, so any integer can be
			// stored.
			get	{return((int)Attributes[Attribute.TerminalIdStatus].Value);}
			set	{Attributes[Attribute.TerminalIdStatus].Value = value;}
		}
		#endregion
	}
}
