using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFStatusTransLationIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if Translate is null
		/// </summary>
		public bool Translate
		{
			get{return m_Attributes["Translate"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFStatusTransLationIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
