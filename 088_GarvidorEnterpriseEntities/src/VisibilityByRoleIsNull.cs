using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VisibilityByRoleIsNull: IsNullHelper
	{
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VisibilityByRoleIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
