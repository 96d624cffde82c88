using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleCombinationIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if CombRef is null
		/// </summary>
		public bool CombRef
		{
			get{return m_Attributes["CombRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PanelRef is null
		/// </summary>
		public bool PanelRef
		{
			get{return m_Attributes["PanelRef"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleCombinationIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
