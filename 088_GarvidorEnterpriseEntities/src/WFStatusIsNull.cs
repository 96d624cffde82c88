using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFStatusIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Code is null
		/// </summary>
		public bool Code
		{
			get{return m_Attributes["Code"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SequenceStatus is null
		/// </summary>
		public bool SequenceStatus
		{
			get{return m_Attributes["SequenceStatus"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if System is null
		/// </summary>
		public bool System
		{
			get{return m_Attributes["System"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFStatusIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
