using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderFootRowDefenitionIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Align is null
		/// </summary>
		public bool Align
		{
			get{return m_Attributes["Align"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Field is null
		/// </summary>
		public bool Field
		{
			get{return m_Attributes["Field"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Orden is null
		/// </summary>
		public bool Orden
		{
			get{return m_Attributes["Orden"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ValueType is null
		/// </summary>
		public bool ValueType
		{
			get{return m_Attributes["ValueType"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderFootRowDefenitionIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
