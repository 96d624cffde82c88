using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderModelIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if AllowAssessmentCreation is null
		/// </summary>
		public bool AllowAssessmentCreation
		{
			get{return m_Attributes["AllowAssessmentCreation"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if BSPrefix is null
		/// </summary>
		public bool BSPrefix
		{
			get{return m_Attributes["BSPrefix"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if UseBSPrefix is null
		/// </summary>
		public bool UseBSPrefix
		{
			get{return m_Attributes["UseBSPrefix"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WorkProviderCode is null
		/// </summary>
		public bool WorkProviderCode
		{
			get{return m_Attributes["WorkProviderCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WorkProviderName is null
		/// </summary>
		public bool WorkProviderName
		{
			get{return m_Attributes["WorkProviderName"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if WorkProviderOBID is null
		/// </summary>
		public bool WorkProviderOBID
		{
			get{return m_Attributes["WorkProviderOBID"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderModelIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
