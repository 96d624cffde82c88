using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VisibilityGroupsIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Name is null
		/// </summary>
		public bool Name
		{
			get{return m_Attributes["Name"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VisibilityGroupsIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
