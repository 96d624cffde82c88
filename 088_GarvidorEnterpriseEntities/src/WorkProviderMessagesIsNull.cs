using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderMessagesIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if IsActive is null
		/// </summary>
		public bool IsActive
		{
			get{return m_Attributes["IsActive"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if MessageType is null
		/// </summary>
		public bool MessageType
		{
			get{return m_Attributes["MessageType"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderMessagesIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
