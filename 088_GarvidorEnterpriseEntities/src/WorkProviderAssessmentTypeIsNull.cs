using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderAssessmentTypeIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Active is null
		/// </summary>
		public bool Active
		{
			get{return m_Attributes["Active"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if AssessmentType is null
		/// </summary>
		public bool AssessmentType
		{
			get{return m_Attributes["AssessmentType"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if Description is null
		/// </summary>
		public bool Description
		{
			get{return m_Attributes["Description"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if NumOrder is null
		/// </summary>
		public bool NumOrder
		{
			get{return m_Attributes["NumOrder"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderAssessmentTypeIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
