using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehiclePanelIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if CPType is null
		/// </summary>
		public bool CPType
		{
			get{return m_Attributes["CPType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if IsCombination is null
		/// </summary>
		public bool IsCombination
		{
			get{return m_Attributes["IsCombination"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if MethodOps is null
		/// </summary>
		public bool MethodOps
		{
			get{return m_Attributes["MethodOps"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PanelRef is null
		/// </summary>
		public bool PanelRef
		{
			get{return m_Attributes["PanelRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PanelSize is null
		/// </summary>
		public bool PanelSize
		{
			get{return m_Attributes["PanelSize"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Repair is null
		/// </summary>
		public bool Repair
		{
			get{return m_Attributes["Repair"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehiclePanelIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
