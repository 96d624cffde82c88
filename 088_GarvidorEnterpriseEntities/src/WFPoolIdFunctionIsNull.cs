using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFPoolIdFunctionIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PoolIdFunction is null
		/// </summary>
		public bool PoolIdFunction
		{
			get{return m_Attributes["PoolIdFunction"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFPoolIdFunctionIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
