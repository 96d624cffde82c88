using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleCheckDefIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if LookupType is null
		/// </summary>
		public bool LookupType
		{
			get{return m_Attributes["LookupType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Name is null
		/// </summary>
		public bool Name
		{
			get{return m_Attributes["Name"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TypeID is null
		/// </summary>
		public bool TypeID
		{
			get{return m_Attributes["TypeID"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleCheckDefIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
