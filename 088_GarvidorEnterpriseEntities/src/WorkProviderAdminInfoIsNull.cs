using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderAdminInfoIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if AddressLine1 is null
		/// </summary>
		public bool AddressLine1
		{
			get{return m_Attributes["AddressLine1"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AddressLine2 is null
		/// </summary>
		public bool AddressLine2
		{
			get{return m_Attributes["AddressLine2"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AddressLine3 is null
		/// </summary>
		public bool AddressLine3
		{
			get{return m_Attributes["AddressLine3"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AddressLine4 is null
		/// </summary>
		public bool AddressLine4
		{
			get{return m_Attributes["AddressLine4"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AddressLine5 is null
		/// </summary>
		public bool AddressLine5
		{
			get{return m_Attributes["AddressLine5"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AkaName is null
		/// </summary>
		public bool AkaName
		{
			get{return m_Attributes["AkaName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CompanyEmail is null
		/// </summary>
		public bool CompanyEmail
		{
			get{return m_Attributes["CompanyEmail"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CompanyFirstName is null
		/// </summary>
		public bool CompanyFirstName
		{
			get{return m_Attributes["CompanyFirstName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CompanyLastName is null
		/// </summary>
		public bool CompanyLastName
		{
			get{return m_Attributes["CompanyLastName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CompanyName is null
		/// </summary>
		public bool CompanyName
		{
			get{return m_Attributes["CompanyName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactEmailAddress is null
		/// </summary>
		public bool ContactEmailAddress
		{
			get{return m_Attributes["ContactEmailAddress"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactFirstName is null
		/// </summary>
		public bool ContactFirstName
		{
			get{return m_Attributes["ContactFirstName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactSurName is null
		/// </summary>
		public bool ContactSurName
		{
			get{return m_Attributes["ContactSurName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTelBusiness is null
		/// </summary>
		public bool ContactTelBusiness
		{
			get{return m_Attributes["ContactTelBusiness"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTelFax is null
		/// </summary>
		public bool ContactTelFax
		{
			get{return m_Attributes["ContactTelFax"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTelHome is null
		/// </summary>
		public bool ContactTelHome
		{
			get{return m_Attributes["ContactTelHome"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTelMobile is null
		/// </summary>
		public bool ContactTelMobile
		{
			get{return m_Attributes["ContactTelMobile"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTelOther is null
		/// </summary>
		public bool ContactTelOther
		{
			get{return m_Attributes["ContactTelOther"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ContactTitle is null
		/// </summary>
		public bool ContactTitle
		{
			get{return m_Attributes["ContactTitle"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DateAdded is null
		/// </summary>
		public bool DateAdded
		{
			get{return m_Attributes["DateAdded"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DateAdded_1 is null
		/// </summary>
		public bool DateAdded_1
		{
			get{return m_Attributes["DateAdded_1"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if HexId is null
		/// </summary>
		public bool HexId
		{
			get{return m_Attributes["HexId"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if IncorrectLoginCount is null
		/// </summary>
		public bool IncorrectLoginCount
		{
			get{return m_Attributes["IncorrectLoginCount"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ISCoAdministrator is null
		/// </summary>
		public bool ISCoAdministrator
		{
			get{return m_Attributes["ISCoAdministrator"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Login_Name is null
		/// </summary>
		public bool Login_Name
		{
			get{return m_Attributes["Login_Name"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if MuaMaxWordLoad is null
		/// </summary>
		public bool MuaMaxWordLoad
		{
			get{return m_Attributes["MuaMaxWordLoad"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PassWordExpiry is null
		/// </summary>
		public bool PassWordExpiry
		{
			get{return m_Attributes["PassWordExpiry"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PostCode is null
		/// </summary>
		public bool PostCode
		{
			get{return m_Attributes["PostCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SiteId is null
		/// </summary>
		public bool SiteId
		{
			get{return m_Attributes["SiteId"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if StateCode is null
		/// </summary>
		public bool StateCode
		{
			get{return m_Attributes["StateCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if StateName is null
		/// </summary>
		public bool StateName
		{
			get{return m_Attributes["StateName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TerminalId is null
		/// </summary>
		public bool TerminalId
		{
			get{return m_Attributes["TerminalId"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TerminalIdStatus is null
		/// </summary>
		public bool TerminalIdStatus
		{
			get{return m_Attributes["TerminalIdStatus"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderAdminInfoIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
