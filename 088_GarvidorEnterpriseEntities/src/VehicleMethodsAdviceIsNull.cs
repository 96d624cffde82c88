using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleMethodsAdviceIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if PanelRef is null
		/// </summary>
		public bool PanelRef
		{
			get{return m_Attributes["PanelRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TakeOffRef is null
		/// </summary>
		public bool TakeOffRef
		{
			get{return m_Attributes["TakeOffRef"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleMethodsAdviceIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
