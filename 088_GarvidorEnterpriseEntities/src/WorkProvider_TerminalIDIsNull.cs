using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class WorkProvider_TerminalIDIsNull: IsNullHelper
	{
		

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public WorkProvider_TerminalIDIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
