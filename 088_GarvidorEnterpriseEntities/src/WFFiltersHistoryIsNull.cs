using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFFiltersHistoryIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if AeeFilterType is null
		/// </summary>
		public bool AeeFilterType
		{
			get{return m_Attributes["AeeFilterType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Author is null
		/// </summary>
		public bool Author
		{
			get{return m_Attributes["Author"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CountSQL is null
		/// </summary>
		public bool CountSQL
		{
			get{return m_Attributes["CountSQL"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DefaultOrder is null
		/// </summary>
		public bool DefaultOrder
		{
			get{return m_Attributes["DefaultOrder"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Display_KeyField is null
		/// </summary>
		public bool Display_KeyField
		{
			get{return m_Attributes["Display_KeyField"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ExecuteSQL is null
		/// </summary>
		public bool ExecuteSQL
		{
			get{return m_Attributes["ExecuteSQL"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if FilterName is null
		/// </summary>
		public bool FilterName
		{
			get{return m_Attributes["FilterName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if KeyField is null
		/// </summary>
		public bool KeyField
		{
			get{return m_Attributes["KeyField"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if LastUpdate is null
		/// </summary>
		public bool LastUpdate
		{
			get{return m_Attributes["LastUpdate"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Notes is null
		/// </summary>
		public bool Notes
		{
			get{return m_Attributes["Notes"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Version is null
		/// </summary>
		public bool Version
		{
			get{return m_Attributes["Version"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFFiltersHistoryIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
