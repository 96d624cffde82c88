using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFRulesIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if DisplayInSelectedList is null
		/// </summary>
		public bool DisplayInSelectedList
		{
			get{return m_Attributes["DisplayInSelectedList"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if FuntionAfterSend is null
		/// </summary>
		public bool FuntionAfterSend
		{
			get{return m_Attributes["FuntionAfterSend"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if FuntionToValB4Send is null
		/// </summary>
		public bool FuntionToValB4Send
		{
			get{return m_Attributes["FuntionToValB4Send"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if HideIsSameRequest is null
		/// </summary>
		public bool HideIsSameRequest
		{
			get{return m_Attributes["HideIsSameRequest"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if LockedForCompany is null
		/// </summary>
		public bool LockedForCompany
		{
			get{return m_Attributes["LockedForCompany"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if NewAssign is null
		/// </summary>
		public bool NewAssign
		{
			get{return m_Attributes["NewAssign"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PoolIdFunction is null
		/// </summary>
		public bool PoolIdFunction
		{
			get{return m_Attributes["PoolIdFunction"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SourceStatusName is null
		/// </summary>
		public bool SourceStatusName
		{
			get{return m_Attributes["SourceStatusName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if StatusOnCreate is null
		/// </summary>
		public bool StatusOnCreate
		{
			get{return m_Attributes["StatusOnCreate"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ValidateRequestedBy is null
		/// </summary>
		public bool ValidateRequestedBy
		{
			get{return m_Attributes["ValidateRequestedBy"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFRulesIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
