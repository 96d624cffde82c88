using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleConditionIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Brakes is null
		/// </summary>
		public bool Brakes
		{
			get{return m_Attributes["Brakes"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Handbrake is null
		/// </summary>
		public bool Handbrake
		{
			get{return m_Attributes["Handbrake"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Immobile is null
		/// </summary>
		public bool Immobile
		{
			get{return m_Attributes["Immobile"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Notes is null
		/// </summary>
		public bool Notes
		{
			get{return m_Attributes["Notes"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if NSFTread is null
		/// </summary>
		public bool NSFTread
		{
			get{return m_Attributes["NSFTread"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if NSRTread is null
		/// </summary>
		public bool NSRTread
		{
			get{return m_Attributes["NSRTread"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if OSFTread is null
		/// </summary>
		public bool OSFTread
		{
			get{return m_Attributes["OSFTread"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if OSRTread is null
		/// </summary>
		public bool OSRTread
		{
			get{return m_Attributes["OSRTread"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if SpareTread is null
		/// </summary>
		public bool SpareTread
		{
			get{return m_Attributes["SpareTread"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Steering is null
		/// </summary>
		public bool Steering
		{
			get{return m_Attributes["Steering"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleConditionIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
