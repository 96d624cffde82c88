/*
 * Reports whether each of the four MRDefinition attributes is null. It looks each up by the same
 * string the MRDefinition.Attribute constants hold, and a property is true only when that entry's
 * Value is null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class MRDefinitionIsNull : IsNullHelper
	{
		public MRDefinitionIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool IsActive { get { return (m_Attributes["IsActive"].Value==null); } }
		public bool Name { get { return (m_Attributes["Name"].Value==null); } }
		public bool Notes { get { return (m_Attributes["Notes"].Value==null); } }
		public bool RepairerType { get { return (m_Attributes["RepairerType"].Value==null); } }
	}
}
