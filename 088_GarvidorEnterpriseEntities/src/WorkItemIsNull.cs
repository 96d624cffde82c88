using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkItemIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if CodeText is null
		/// </summary>
		public bool CodeText
		{
			get{return m_Attributes["CodeText"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WHCount is null
		/// </summary>
		public bool WHCount
		{
			get{return m_Attributes["WHCount"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WUCount is null
		/// </summary>
		public bool WUCount
		{
			get{return m_Attributes["WUCount"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WUIndicator is null
		/// </summary>
		public bool WUIndicator
		{
			get{return m_Attributes["WUIndicator"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Amount is null
		/// </summary>
		public bool Amount
		{
			get{return m_Attributes["Amount"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AmountIndicator is null
		/// </summary>
		public bool AmountIndicator
		{
			get{return m_Attributes["AmountIndicator"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DescriptionText is null
		/// </summary>
		public bool DescriptionText
		{
			get{return m_Attributes["DescriptionText"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if GuideNumber is null
		/// </summary>
		public bool GuideNumber
		{
			get{return m_Attributes["GuideNumber"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ReferenceSequence is null
		/// </summary>
		public bool ReferenceSequence
		{
			get{return m_Attributes["ReferenceSequence"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if RepairMethod is null
		/// </summary>
		public bool RepairMethod
		{
			get{return m_Attributes["RepairMethod"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkItemIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
