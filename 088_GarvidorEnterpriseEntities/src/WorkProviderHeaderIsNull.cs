using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProviderHeaderIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Reg is null
		/// </summary>
		public bool Reg
		{
			get{return m_Attributes["Reg"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if ReportCode is null
		/// </summary>
		public bool ReportCode
		{
			get{return m_Attributes["ReportCode"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProviderHeaderIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
