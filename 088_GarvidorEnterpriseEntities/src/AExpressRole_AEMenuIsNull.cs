/*
 * Wraps a role-menu attribute table in the null-check base, adding no properties.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable ]
	public class AExpressRole_AEMenuIsNull : IsNullHelper
	{
		public AExpressRole_AEMenuIsNull(AttributeHashtable attributes) :
			base(attributes)
		{}
	}
}
