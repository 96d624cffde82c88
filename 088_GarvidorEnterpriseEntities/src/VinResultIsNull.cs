using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VinResultIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if AeebusRole_FK is null
		/// </summary>
		public bool AeebusRole_FK
		{
			get{return m_Attributes["AeebusRole_FK"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AssessmentNumber is null
		/// </summary>
		public bool AssessmentNumber
		{
			get{return m_Attributes["AssessmentNumber"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DateCreated is null
		/// </summary>
		public bool DateCreated
		{
			get{return m_Attributes["DateCreated"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Manufacturer is null
		/// </summary>
		public bool Manufacturer
		{
			get{return m_Attributes["Manufacturer"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if MatchType is null
		/// </summary>
		public bool MatchType
		{
			get{return m_Attributes["MatchType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Model is null
		/// </summary>
		public bool Model
		{
			get{return m_Attributes["Model"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ModelOptions is null
		/// </summary>
		public bool ModelOptions
		{
			get{return m_Attributes["ModelOptions"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ResultCode is null
		/// </summary>
		public bool ResultCode
		{
			get{return m_Attributes["ResultCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SubModel is null
		/// </summary>
		public bool SubModel
		{
			get{return m_Attributes["SubModel"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TerminalId is null
		/// </summary>
		public bool TerminalId
		{
			get{return m_Attributes["TerminalId"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if UserCode is null
		/// </summary>
		public bool UserCode
		{
			get{return m_Attributes["UserCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Version is null
		/// </summary>
		public bool Version
		{
			get{return m_Attributes["Version"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if VIN is null
		/// </summary>
		public bool VIN
		{
			get{return m_Attributes["VIN"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VinResultIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
