using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WFDefinitionAeeBusRoleIsNull: IsNullHelper
	{
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WFDefinitionAeeBusRoleIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
