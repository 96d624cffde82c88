using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleSubPanelIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if PanelRef is null
		/// </summary>
		public bool PanelRef
		{
			get{return m_Attributes["PanelRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SubPanelRef is null
		/// </summary>
		public bool SubPanelRef
		{
			get{return m_Attributes["SubPanelRef"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleSubPanelIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
