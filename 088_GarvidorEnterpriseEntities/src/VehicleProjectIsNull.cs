using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleProjectIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Aspiration is null
		/// </summary>
		public bool Aspiration
		{
			get{return m_Attributes["Aspiration"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CPRef is null
		/// </summary>
		public bool CPRef
		{
			get{return m_Attributes["CPRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if DataFlags is null
		/// </summary>
		public bool DataFlags
		{
			get{return m_Attributes["DataFlags"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if EndYear is null
		/// </summary>
		public bool EndYear
		{
			get{return m_Attributes["EndYear"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Engine is null
		/// </summary>
		public bool Engine
		{
			get{return m_Attributes["Engine"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if EngineSize is null
		/// </summary>
		public bool EngineSize
		{
			get{return m_Attributes["EngineSize"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if FuelType is null
		/// </summary>
		public bool FuelType
		{
			get{return m_Attributes["FuelType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if IsLCV is null
		/// </summary>
		public bool IsLCV
		{
			get{return m_Attributes["IsLCV"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if JobAllow1 is null
		/// </summary>
		public bool JobAllow1
		{
			get{return m_Attributes["JobAllow1"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if JobAllow2 is null
		/// </summary>
		public bool JobAllow2
		{
			get{return m_Attributes["JobAllow2"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Manufacturer is null
		/// </summary>
		public bool Manufacturer
		{
			get{return m_Attributes["Manufacturer"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Model is null
		/// </summary>
		public bool Model
		{
			get{return m_Attributes["Model"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Package is null
		/// </summary>
		public bool Package
		{
			get{return m_Attributes["Package"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if PowerOutput is null
		/// </summary>
		public bool PowerOutput
		{
			get{return m_Attributes["PowerOutput"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ProjRef is null
		/// </summary>
		public bool ProjRef
		{
			get{return m_Attributes["ProjRef"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if RelaxPc is null
		/// </summary>
		public bool RelaxPc
		{
			get{return m_Attributes["RelaxPc"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if StartYear is null
		/// </summary>
		public bool StartYear
		{
			get{return m_Attributes["StartYear"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Transmission is null
		/// </summary>
		public bool Transmission
		{
			get{return m_Attributes["Transmission"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Trim is null
		/// </summary>
		public bool Trim
		{
			get{return m_Attributes["Trim"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TTSModelName is null
		/// </summary>
		public bool TTSModelName
		{
			get{return m_Attributes["TTSModelName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if TTSProject is null
		/// </summary>
		public bool TTSProject
		{
			get{return m_Attributes["TTSProject"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if VehicleType is null
		/// </summary>
		public bool VehicleType
		{
			get{return m_Attributes["VehicleType"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleProjectIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
