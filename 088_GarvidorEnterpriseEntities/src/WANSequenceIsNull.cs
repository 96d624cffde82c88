using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WANSequenceIsNull: IsNullHelper
	{

		/// <summary>
		/// ObjectName property definition, returns if CountryCode is null
		/// </summary>
		public bool CountryCode
		{
			get{return m_Attributes["CountryCode"].Value==null;} 
		}	
		
		/// <summary>
		/// ObjectName property definition, returns if CurrentSequence is null
		/// </summary>
		public bool CurrentSequence
		{
			get{return m_Attributes["CurrentSequence"].Value==null;} 
		}	
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WANSequenceIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
