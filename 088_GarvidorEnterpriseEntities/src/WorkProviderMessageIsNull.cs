using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderMessageIsNull: IsNullHelper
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
		/// Default Class Constructor
		/// </summary>
		public WorkProviderMessageIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
