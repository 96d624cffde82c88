using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehiclePartIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if AdditionalInfo is null
		/// </summary>
		public bool AdditionalInfo
		{
			get{return m_Attributes["AdditionalInfo"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ManufacturerID is null
		/// </summary>
		public bool ManufacturerID
		{
			get{return m_Attributes["ManufacturerID"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if OEPartNumber is null
		/// </summary>
		public bool OEPartNumber
		{
			get{return m_Attributes["OEPartNumber"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PartRef is null
		/// </summary>
		public bool PartRef
		{
			get{return m_Attributes["PartRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TPSCategory is null
		/// </summary>
		public bool TPSCategory
		{
			get{return m_Attributes["TPSCategory"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TTSRef is null
		/// </summary>
		public bool TTSRef
		{
			get{return m_Attributes["TTSRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if UsedFrom is null
		/// </summary>
		public bool UsedFrom
		{
			get{return m_Attributes["UsedFrom"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if UsedTo is null
		/// </summary>
		public bool UsedTo
		{
			get{return m_Attributes["UsedTo"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehiclePartIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
