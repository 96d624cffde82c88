using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehiclePanelWorkIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if CAFTime is null
		/// </summary>
		public bool CAFTime
		{
			get{return m_Attributes["CAFTime"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PanelRef is null
		/// </summary>
		public bool PanelRef
		{
			get{return m_Attributes["PanelRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if RepairTime is null
		/// </summary>
		public bool RepairTime
		{
			get{return m_Attributes["RepairTime"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TotalPaintTime is null
		/// </summary>
		public bool TotalPaintTime
		{
			get{return m_Attributes["TotalPaintTime"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WrkRef is null
		/// </summary>
		public bool WrkRef
		{
			get{return m_Attributes["WrkRef"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehiclePanelWorkIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
