/*
 * Declares no properties. It only forwards the attribute table to IsNullHelper.
 */
namespace Garvidor.CyriNia.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;

	[Serializable]
	public class AmPartByVersionIsNull : IsNullHelper
	{		
		public AmPartByVersionIsNull(AttributeHashtable attributes)
			: base(attributes)
		{
		}
		
	}
}
