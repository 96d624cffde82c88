/*
 * Converts work provider configuration entities to plain serializable objects and back, with one
 * class per entity type: admin contact and login details, assessment types, report header and
 * footer codes, footer row layout, message codes, message types and the provider model. Every
 * class follows the same two steps. The constructor that takes an entity copies its OBID, then
 * copies only the fields whose IsNull flag is false. CopyBack later writes every local field into
 * a target entity, with the identifier going through the target's OID. Fields skipped on the way
 * in keep their type defaults, so CopyBack writes those defaults out rather than leaving the
 * target's values alone.
 */
using System;
using System.Xml.Serialization;

using Garvidor.Common;
using Garvidor.Common.RelationClasses;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Collections;
using Garvidor.Common.Security;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseCollections;

namespace Garvidor.Enterprise.Entities
{
	#region Class WorkProviderAdminInfoDataObject
	/// <summary>
	/// Holds the admin contact, address, login and terminal values of a WorkProviderAdminInfo
	/// entity as plain fields. Build it from an entity, or with the empty constructor and the
	/// setters, then call CopyBack to push all thirty-five values, identifier included, into an
	/// entity. Both directions touch exactly the same set of members.
	/// </summary>
	[Serializable()]
	public class WorkProviderAdminInfoDataObject
	{
		#region fields

		/// <summary>
		/// Starts as Guid.Empty, which is also the default for any Guid. It stays that way only
		/// when the empty constructor is used and the setter is never called, because the copy
		/// constructor always overwrites it.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		private string m_AddressLine1;

		private string m_AddressLine2;

		private string m_AddressLine3;

		private string m_AddressLine4;

		private string m_AddressLine5;

		private string m_AkaName;

		private string m_CompanyEmail;

		private string m_CompanyFirstName;

		private string m_CompanyLastName;

		private string m_CompanyName;

		private string m_ContactEmailAddress;

		private string m_ContactFirstName;

		private string m_ContactSurName;

		private string m_ContactTelBusiness;

		private string m_ContactTelFax;

		private string m_ContactTelHome;

		private string m_ContactTelMobile;

		private string m_ContactTelOther;

		private string m_ContactTitle;

		/// <summary>
		/// Both date fields start at DateTime.MinValue, the default for a DateTime, and keep it
		/// when the source flags the date as null.
		/// </summary>
		private DateTime m_DateAdded;

		private DateTime m_DateAdded_1;

		private string m_Description;

		private string m_HexId;

		/// <summary>
		/// An int that is flagged null on the source stays 0 here, so once copied, 0 can't be told
		/// apart from a missing count.
		/// </summary>
		private int m_IncorrectLoginCount;

		private bool m_ISCoAdministrator;

		private string m_Login_Name;

		private int m_MuaMaxWordLoad;

		private DateTime m_PassWordExpiry;

		private string m_PostCode;

		private string m_SiteId;

		private int m_StateCode;

		private string m_StateName;

		private string m_TerminalId;

		private int m_TerminalIdStatus;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderAdminInfoDataObject(WorkProviderAdminInfo copyFrom) 
		{
			// The identifier is copied with no null check, before any other field. A null copyFrom
			// throws a NullReferenceException here, so a half-filled object is never returned.
			m_OBID = copyFrom.OBID;

			// Each remaining field is copied only when the entity's IsNull flag for it is false.
			// Otherwise the field keeps its default: null for strings, 0 for ints, false for bools
			// and DateTime.MinValue for dates.
			if(!copyFrom.IsNull.AddressLine1)
				m_AddressLine1 = copyFrom.AddressLine1;

			if(!copyFrom.IsNull.AddressLine2)
				m_AddressLine2 = copyFrom.AddressLine2;

			if(!copyFrom.IsNull.AddressLine3)
				m_AddressLine3 = copyFrom.AddressLine3;

			if(!copyFrom.IsNull.AddressLine4)
				m_AddressLine4 = copyFrom.AddressLine4;

			if(!copyFrom.IsNull.AddressLine5)
				m_AddressLine5 = copyFrom.AddressLine5;

			if(!copyFrom.IsNull.AkaName)
				m_AkaName = copyFrom.AkaName;

			if(!copyFrom.IsNull.CompanyEmail)
				m_CompanyEmail = copyFrom.CompanyEmail;

			if(!copyFrom.IsNull.CompanyFirstName)
				m_CompanyFirstName = copyFrom.CompanyFirstName;

			if(!copyFrom.IsNull.CompanyLastName)
				m_CompanyLastName = copyFrom.CompanyLastName;

			if(!copyFrom.IsNull.CompanyName)
				m_CompanyName = copyFrom.CompanyName;

			if(!copyFrom.IsNull.ContactEmailAddress)
				m_ContactEmailAddress = copyFrom.ContactEmailAddress;

			if(!copyFrom.IsNull.ContactFirstName)
				m_ContactFirstName = copyFrom.ContactFirstName;

			if(!copyFrom.IsNull.ContactSurName)
				m_ContactSurName = copyFrom.ContactSurName;

			if(!copyFrom.IsNull.ContactTelBusiness)
				m_ContactTelBusiness = copyFrom.ContactTelBusiness;

			if(!copyFrom.IsNull.ContactTelFax)
				m_ContactTelFax = copyFrom.ContactTelFax;

			if(!copyFrom.IsNull.ContactTelHome)
				m_ContactTelHome = copyFrom.ContactTelHome;

			if(!copyFrom.IsNull.ContactTelMobile)
				m_ContactTelMobile = copyFrom.ContactTelMobile;

			if(!copyFrom.IsNull.ContactTelOther)
				m_ContactTelOther = copyFrom.ContactTelOther;

			if(!copyFrom.IsNull.ContactTitle)
				m_ContactTitle = copyFrom.ContactTitle;

			if(!copyFrom.IsNull.DateAdded)
				m_DateAdded = copyFrom.DateAdded;

			if(!copyFrom.IsNull.DateAdded_1)
				m_DateAdded_1 = copyFrom.DateAdded_1;

			if(!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;

			if(!copyFrom.IsNull.HexId)
				m_HexId = copyFrom.HexId;

			if(!copyFrom.IsNull.IncorrectLoginCount)
				m_IncorrectLoginCount = copyFrom.IncorrectLoginCount;

			// A bool flagged null reads as false, the same as a real false value.
			if(!copyFrom.IsNull.ISCoAdministrator)
				m_ISCoAdministrator = copyFrom.ISCoAdministrator;

			if(!copyFrom.IsNull.Login_Name)
				m_Login_Name = copyFrom.Login_Name;

			if(!copyFrom.IsNull.MuaMaxWordLoad)
				m_MuaMaxWordLoad = copyFrom.MuaMaxWordLoad;

			if(!copyFrom.IsNull.PassWordExpiry)
				m_PassWordExpiry = copyFrom.PassWordExpiry;

			if(!copyFrom.IsNull.PostCode)
				m_PostCode = copyFrom.PostCode;

			if(!copyFrom.IsNull.SiteId)
				m_SiteId = copyFrom.SiteId;

			if(!copyFrom.IsNull.StateCode)
				m_StateCode = copyFrom.StateCode;

			if(!copyFrom.IsNull.StateName)
				m_StateName = copyFrom.StateName;

			if(!copyFrom.IsNull.TerminalId)
				m_TerminalId = copyFrom.TerminalId;

			if(!copyFrom.IsNull.TerminalIdStatus)
				m_TerminalIdStatus = copyFrom.TerminalIdStatus;
		}


		/// <summary>
		/// Leaves every field at its default, with OBID at Guid.Empty. XmlSerializer needs a public
		/// parameterless constructor to rebuild the object, and callers can also use this one to
		/// fill the object through the setters before calling CopyBack.
		/// </summary>
		public WorkProviderAdminInfoDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderAdminInfo copyTo)
		{
			// The identifier is written through copyTo.OID rather than to an OBID member of the
			// entity itself. If copyTo.OID is null, this line throws before any other value is
			// written.
			copyTo.OID.OBID = m_OBID;
			// From here every field is assigned unconditionally, and a value skipped on the way in
			// goes back as its default. For example, an entity with IsNull.StateCode true gives
			// m_StateCode 0, and the StateCode assignment below then sets copyTo.StateCode to 0.
			copyTo.AddressLine1 = m_AddressLine1;
			copyTo.AddressLine2 = m_AddressLine2;
			copyTo.AddressLine3 = m_AddressLine3;
			copyTo.AddressLine4 = m_AddressLine4;
			copyTo.AddressLine5 = m_AddressLine5;
			copyTo.AkaName = m_AkaName;
			copyTo.CompanyEmail = m_CompanyEmail;
			copyTo.CompanyFirstName = m_CompanyFirstName;
			copyTo.CompanyLastName = m_CompanyLastName;
			copyTo.CompanyName = m_CompanyName;
			copyTo.ContactEmailAddress = m_ContactEmailAddress;
			copyTo.ContactFirstName = m_ContactFirstName;
			copyTo.ContactSurName = m_ContactSurName;
			copyTo.ContactTelBusiness = m_ContactTelBusiness;
			copyTo.ContactTelFax = m_ContactTelFax;
			copyTo.ContactTelHome = m_ContactTelHome;
			copyTo.ContactTelMobile = m_ContactTelMobile;
			copyTo.ContactTelOther = m_ContactTelOther;
			copyTo.ContactTitle = m_ContactTitle;
			// A date left unset arrives on the entity as DateTime.MinValue, not as a null date.
			copyTo.DateAdded = m_DateAdded;
			copyTo.DateAdded_1 = m_DateAdded_1;
			copyTo.Description = m_Description;
			copyTo.HexId = m_HexId;
			// Counts and status codes go back exactly as held; nothing here bounds or resets them.
			copyTo.IncorrectLoginCount = m_IncorrectLoginCount;
			copyTo.ISCoAdministrator = m_ISCoAdministrator;
			copyTo.Login_Name = m_Login_Name;
			copyTo.MuaMaxWordLoad = m_MuaMaxWordLoad;
			copyTo.PassWordExpiry = m_PassWordExpiry;
			copyTo.PostCode = m_PostCode;
			copyTo.SiteId = m_SiteId;
			copyTo.StateCode = m_StateCode;
			copyTo.StateName = m_StateName;
			copyTo.TerminalId = m_TerminalId;
			copyTo.TerminalIdStatus = m_TerminalIdStatus;
		}
		#endregion

		#region properties
        /// <summary>
        /// The setter lets a caller give an object built with the empty constructor the identity
        /// that CopyBack will write into copyTo.OID.
        /// </summary>
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		/// <summary>
		/// XmlSerializer reads and writes these public get and set pairs, while [Serializable]
		/// binary serialization works on the private fields directly.
		/// </summary>
		public string AddressLine1
		{
			get { return m_AddressLine1; }
			set { m_AddressLine1 = value; }
		}

		public string AddressLine2
		{
			get { return m_AddressLine2; }
			set { m_AddressLine2 = value; }
		}

		public string AddressLine3
		{
			get { return m_AddressLine3; }
			set { m_AddressLine3 = value; }
		}

		public string AddressLine4
		{
			get { return m_AddressLine4; }
			set { m_AddressLine4 = value; }
		}

		public string AddressLine5
		{
			get { return m_AddressLine5; }
			set { m_AddressLine5 = value; }
		}

		public string AkaName
		{
			get { return m_AkaName; }
			set { m_AkaName = value; }
		}

		public string CompanyEmail
		{
			get { return m_CompanyEmail; }
			set { m_CompanyEmail = value; }
		}

		public string CompanyFirstName
		{
			get { return m_CompanyFirstName; }
			set { m_CompanyFirstName = value; }
		}

		public string CompanyLastName
		{
			get { return m_CompanyLastName; }
			set { m_CompanyLastName = value; }
		}

		public string CompanyName
		{
			get { return m_CompanyName; }
			set { m_CompanyName = value; }
		}

		public string ContactEmailAddress
		{
			get { return m_ContactEmailAddress; }
			set { m_ContactEmailAddress = value; }
		}

		public string ContactFirstName
		{
			get { return m_ContactFirstName; }
			set { m_ContactFirstName = value; }
		}

		public string ContactSurName
		{
			get { return m_ContactSurName; }
			set { m_ContactSurName = value; }
		}

		public string ContactTelBusiness
		{
			get { return m_ContactTelBusiness; }
			set { m_ContactTelBusiness = value; }
		}

		public string ContactTelFax
		{
			get { return m_ContactTelFax; }
			set { m_ContactTelFax = value; }
		}

		public string ContactTelHome
		{
			get { return m_ContactTelHome; }
			set { m_ContactTelHome = value; }
		}

		public string ContactTelMobile
		{
			get { return m_ContactTelMobile; }
			set { m_ContactTelMobile = value; }
		}

		public string ContactTelOther
		{
			get { return m_ContactTelOther; }
			set { m_ContactTelOther = value; }
		}

		public string ContactTitle
		{
			get { return m_ContactTitle; }
			set { m_ContactTitle = value; }
		}

		public DateTime DateAdded
		{
			get { return m_DateAdded; }
			set { m_DateAdded = value; }
		}

		public DateTime DateAdded_1
		{
			get { return m_DateAdded_1; }
			set { m_DateAdded_1 = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public string HexId
		{
			get { return m_HexId; }
			set { m_HexId = value; }
		}

		public int IncorrectLoginCount
		{
			get { return m_IncorrectLoginCount; }
			set { m_IncorrectLoginCount = value; }
		}

		public bool ISCoAdministrator
		{
			get { return m_ISCoAdministrator; }
			set { m_ISCoAdministrator = value; }
		}

		public string Login_Name
		{
			get { return m_Login_Name; }
			set { m_Login_Name = value; }
		}

		public int MuaMaxWordLoad
		{
			get { return m_MuaMaxWordLoad; }
			set { m_MuaMaxWordLoad = value; }
		}

		public DateTime PassWordExpiry
		{
			get { return m_PassWordExpiry; }
			set { m_PassWordExpiry = value; }
		}

		public string PostCode
		{
			get { return m_PostCode; }
			set { m_PostCode = value; }
		}

		public string SiteId
		{
			get { return m_SiteId; }
			set { m_SiteId = value; }
		}

		public int StateCode
		{
			get { return m_StateCode; }
			set { m_StateCode = value; }
		}

		public string StateName
		{
			get { return m_StateName; }
			set { m_StateName = value; }
		}

		public string TerminalId
		{
			get { return m_TerminalId; }
			set { m_TerminalId = value; }
		}

		public int TerminalIdStatus
		{
			get { return m_TerminalIdStatus; }
			set { m_TerminalIdStatus = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderAssessmentTypeDataObject

	/// <summary>
	/// Mirrors a WorkProviderAssessmentType: its Active flag, AssessmentType, Description and
	/// NumOrder, plus the identifier.
	/// </summary>
	[Serializable()]
	public class WorkProviderAssessmentTypeDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private bool m_Active;

		/// <summary>
		/// An enum flagged null on the source stays at its zero value, whichever AssessmentTypeEnum
		/// member that is, if any.
		/// </summary>
		private AssessmentTypeEnum m_AssessmentType;

		private string m_Description;

		private int m_NumOrder;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderAssessmentTypeDataObject(WorkProviderAssessmentType copyFrom) 
		{
			// As in the other classes, the identifier comes across unconditionally, and a null
			// source throws here.
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;

			if(!copyFrom.IsNull.AssessmentType)
				m_AssessmentType = copyFrom.AssessmentType;

			if(!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;

			if(!copyFrom.IsNull.NumOrder)
				m_NumOrder = copyFrom.NumOrder;
		}


		/// <summary>
		/// Parameterless form for serializers and for building a new record through the setters.
		/// Active starts false and NumOrder starts at 0.
		/// </summary>
		public WorkProviderAssessmentTypeDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderAssessmentType copyTo)
		{
			// Writes all five values. An object built empty writes Guid.Empty as the identifier,
			// along with false, the zero enum value, a null Description and 0.
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.AssessmentType = m_AssessmentType;
			copyTo.Description = m_Description;
			copyTo.NumOrder = m_NumOrder;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		public AssessmentTypeEnum AssessmentType
		{
			get { return m_AssessmentType; }
			set { m_AssessmentType = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// NumOrder is carried as given; nothing here checks that orders are unique or within a
		/// range.
		/// </summary>
		public int NumOrder
		{
			get { return m_NumOrder; }
			set { m_NumOrder = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderFooterDataObject

	/// <summary>
	/// Carries the Reg number and ReportCode of a WorkProviderFooter. WorkProviderHeaderDataObject
	/// below has the same shape, but the two classes take different entity types and can't be
	/// swapped for each other.
	/// </summary>
	[Serializable()]
	public class WorkProviderFooterDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private int m_Reg;

		private string m_ReportCode;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderFooterDataObject(WorkProviderFooter copyFrom) 
		{
			m_OBID = copyFrom.OBID;

			// A null Reg becomes 0, and a null ReportCode stays null.
			if(!copyFrom.IsNull.Reg)
				m_Reg = copyFrom.Reg;

			if(!copyFrom.IsNull.ReportCode)
				m_ReportCode = copyFrom.ReportCode;
		}


		public WorkProviderFooterDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderFooter copyTo)
		{
			// Writes Reg and ReportCode even when they were skipped on the way in, so a footer
			// copied from an entity with a null Reg comes back with Reg 0.
			copyTo.OID.OBID = m_OBID;
			copyTo.Reg = m_Reg;
			copyTo.ReportCode = m_ReportCode;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public int Reg
		{
			get { return m_Reg; }
			set { m_Reg = value; }
		}

		public string ReportCode
		{
			get { return m_ReportCode; }
			set { m_ReportCode = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderFootRowDefenitionDataObject

	/// <summary>
	/// Carries one footer row's layout from a WorkProviderFootRowDefenition: Align, Field, Orden
	/// and ValueType, plus the identifier.
	/// </summary>
	[Serializable()]
	public class WorkProviderFootRowDefenitionDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private RowAlignEnum m_Align;

		private string m_Field;

		private int m_Orden;

		private RowValueTypeEnum m_ValueType;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderFootRowDefenitionDataObject(WorkProviderFootRowDefenition copyFrom) 
		{
			m_OBID = copyFrom.OBID;

			// Align and ValueType are enums; when flagged null they keep their zero value, and
			// Orden keeps 0.
			if(!copyFrom.IsNull.Align)
				m_Align = copyFrom.Align;

			if(!copyFrom.IsNull.Field)
				m_Field = copyFrom.Field;

			if(!copyFrom.IsNull.Orden)
				m_Orden = copyFrom.Orden;

			if(!copyFrom.IsNull.ValueType)
				m_ValueType = copyFrom.ValueType;
		}


		public WorkProviderFootRowDefenitionDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderFootRowDefenition copyTo)
		{
			// Both enums are written back as held, including the zero value they keep when the
			// source had them flagged null.
			copyTo.OID.OBID = m_OBID;
			copyTo.Align = m_Align;
			copyTo.Field = m_Field;
			copyTo.Orden = m_Orden;
			copyTo.ValueType = m_ValueType;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public RowAlignEnum Align
		{
			get { return m_Align; }
			set { m_Align = value; }
		}

		public string Field
		{
			get { return m_Field; }
			set { m_Field = value; }
		}

		public int Orden
		{
			get { return m_Orden; }
			set { m_Orden = value; }
		}

		public RowValueTypeEnum ValueType
		{
			get { return m_ValueType; }
			set { m_ValueType = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderHeaderDataObject

	/// <summary>
	/// Same fields and copy rules as the footer object, for a WorkProviderHeader entity.
	/// </summary>
	[Serializable()]
	public class WorkProviderHeaderDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private int m_Reg;

		private string m_ReportCode;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderHeaderDataObject(WorkProviderHeader copyFrom) 
		{
			// The identifier is taken first and unconditionally; Reg and ReportCode follow only
			// when they are not flagged null.
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.Reg)
				m_Reg = copyFrom.Reg;

			if(!copyFrom.IsNull.ReportCode)
				m_ReportCode = copyFrom.ReportCode;
		}


		public WorkProviderHeaderDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderHeader copyTo)
		{
			// A round trip keeps Reg and ReportCode only if they were set on the source; otherwise
			// 0 and null are written.
			copyTo.OID.OBID = m_OBID;
			copyTo.Reg = m_Reg;
			copyTo.ReportCode = m_ReportCode;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public int Reg
		{
			get { return m_Reg; }
			set { m_Reg = value; }
		}

		public string ReportCode
		{
			get { return m_ReportCode; }
			set { m_ReportCode = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderMessageDataObject

	/// <summary>
	/// Holds a Code and Description pair from a WorkProviderMessage entity.
	/// </summary>
	[Serializable()]
	public class WorkProviderMessageDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private string m_Code;

		private string m_Description;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderMessageDataObject(WorkProviderMessage copyFrom) 
		{
			m_OBID = copyFrom.OBID;

			// Strings flagged null are left null here rather than being replaced with another
			// value.
			if(!copyFrom.IsNull.Code)
				m_Code = copyFrom.Code;

			if(!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
		}


		public WorkProviderMessageDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderMessage copyTo)
		{
			// Both strings go back as held, so a value skipped on the way in is written as null.
			copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public string Code
		{
			get { return m_Code; }
			set { m_Code = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderMessagesDataObject

	/// <summary>
	/// Holds the IsActive flag and MessageType string of a WorkProviderMessages entity. It is
	/// separate from WorkProviderMessageDataObject, which carries Code and Description.
	/// </summary>
	[Serializable()]
	public class WorkProviderMessagesDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private bool m_IsActive;

		private string m_MessageType;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderMessagesDataObject(WorkProviderMessages copyFrom) 
		{
			m_OBID = copyFrom.OBID;

			// A null IsActive reads as false, so after copying, an inactive type and one with no
			// flag look the same.
			if(!copyFrom.IsNull.IsActive)
				m_IsActive = copyFrom.IsActive;

			if(!copyFrom.IsNull.MessageType)
				m_MessageType = copyFrom.MessageType;
		}


		public WorkProviderMessagesDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderMessages copyTo)
		{
			// Writes both values back, with IsActive as false if it was skipped on the way in.
			copyTo.OID.OBID = m_OBID;
			copyTo.IsActive = m_IsActive;
			copyTo.MessageType = m_MessageType;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public bool IsActive
		{
			get { return m_IsActive; }
			set { m_IsActive = value; }
		}

		public string MessageType
		{
			get { return m_MessageType; }
			set { m_MessageType = value; }
		}

		#endregion
	}
	#endregion

	#region WorkProviderModelDataObject

	/// <summary>
	/// Holds a WorkProviderModel: whether assessment creation is allowed, the BSPrefix text with
	/// its UseBSPrefix switch, and the provider's code, name and WorkProviderOBID.
	/// </summary>
	[Serializable()]
	public class WorkProviderModelDataObject
	{
		#region fields

		private Guid m_OBID = Guid.Empty;
		private bool m_AllowAssessmentCreation;

		private string m_BSPrefix;

		/// <summary>
		/// UseBSPrefix and BSPrefix are copied independently; nothing here requires a prefix when
		/// the switch is true.
		/// </summary>
		private bool m_UseBSPrefix;

		private string m_WorkProviderCode;

		private string m_WorkProviderName;

		/// <summary>
		/// A second Guid, separate from m_OBID. It has no initializer but, being a Guid, also
		/// starts as Guid.Empty, and it stays so when flagged null on the source.
		/// </summary>
		private Guid m_WorkProviderOBID;

		#endregion

		#region copyFrom&Constructor

		/// <summary>
		/// copy constructor which copies data from source where IsNotNull is true
		/// </summary>
		public WorkProviderModelDataObject(WorkProviderModel copyFrom) 
		{
			// m_OBID is this model record's own identifier; the constructor fills it separately
			// from WorkProviderOBID.
			m_OBID = copyFrom.OBID;

			if(!copyFrom.IsNull.AllowAssessmentCreation)
				m_AllowAssessmentCreation = copyFrom.AllowAssessmentCreation;

			if(!copyFrom.IsNull.BSPrefix)
				m_BSPrefix = copyFrom.BSPrefix;

			if(!copyFrom.IsNull.UseBSPrefix)
				m_UseBSPrefix = copyFrom.UseBSPrefix;

			if(!copyFrom.IsNull.WorkProviderCode)
				m_WorkProviderCode = copyFrom.WorkProviderCode;

			if(!copyFrom.IsNull.WorkProviderName)
				m_WorkProviderName = copyFrom.WorkProviderName;

			if(!copyFrom.IsNull.WorkProviderOBID)
				m_WorkProviderOBID = copyFrom.WorkProviderOBID;
		}


		public WorkProviderModelDataObject()
		{}

        /// <summary>
        /// method copies values in local fields back to entity
        /// </summary>
        public void CopyBack(WorkProviderModel copyTo)
		{
			// Writes the record identifier through copyTo.OID and WorkProviderOBID as an ordinary
			// property, so the two Guids travel separately. An object built empty sends Guid.Empty
			// for both.
			copyTo.OID.OBID = m_OBID;
			copyTo.AllowAssessmentCreation = m_AllowAssessmentCreation;
			copyTo.BSPrefix = m_BSPrefix;
			copyTo.UseBSPrefix = m_UseBSPrefix;
			copyTo.WorkProviderCode = m_WorkProviderCode;
			copyTo.WorkProviderName = m_WorkProviderName;
			copyTo.WorkProviderOBID = m_WorkProviderOBID;
		}
		#endregion

		#region properties
        public Guid OBID 
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }

		public bool AllowAssessmentCreation
		{
			get { return m_AllowAssessmentCreation; }
			set { m_AllowAssessmentCreation = value; }
		}

		public string BSPrefix
		{
			get { return m_BSPrefix; }
			set { m_BSPrefix = value; }
		}

		public bool UseBSPrefix
		{
			get { return m_UseBSPrefix; }
			set { m_UseBSPrefix = value; }
		}

		public string WorkProviderCode
		{
			get { return m_WorkProviderCode; }
			set { m_WorkProviderCode = value; }
		}

		public string WorkProviderName
		{
			get { return m_WorkProviderName; }
			set { m_WorkProviderName = value; }
		}

		/// <summary>
		/// Kept apart from OBID: setting one never changes the other.
		/// </summary>
		public Guid WorkProviderOBID
		{
			get { return m_WorkProviderOBID; }
			set { m_WorkProviderOBID = value; }
		}

		#endregion
	}
	#endregion

}
