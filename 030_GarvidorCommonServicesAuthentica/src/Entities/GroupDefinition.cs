/*
 * Holds a named user group that can contain other groups. Both ends of the self-referencing
 * subgroup association are declared on this class, differing in the middle number and the last
 * flag. The subgroup property exposes the contained groups as a typed, read-only list taken from
 * Associated, and the name is kept in Attributes like in the other entities.
 */
using System;
using System.Web;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable()]
	[Association("subgroup", "GroupDefinition", 0, AggregationType.Shared, true)]
	[Association("subgroup", "GroupDefinition", 1, AggregationType.Shared, false)]
	public class GroupDefinition : DocumentEntity
	{
		private GroupDefinitionIsNull m_IsNull;

		public GroupDefinitionIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo(GroupDefinition.Attribute.Name, 255, typeof (string));
		}

		public GroupDefinition() 
		{
			InitialiseAttributes();
			m_IsNull = new GroupDefinitionIsNull(Attributes);
		}

		public string Name
		{
			get
			{
				return Attributes[GroupDefinition.Attribute.Name].Value as string;
			}
			set
			{
				Attributes[GroupDefinition.Attribute.Name].Value = value;
			}
		}

		public EntityList<GroupDefinition> subgroup
		{
			get
			{
				return (EntityList<GroupDefinition>) Associated[GroupDefinition.Association.subgroup].AsList;
			}
		}

		public static class Association
		{
			public const string subgroup = "subgroup";
		}

		public static class Attribute
		{
			public const string Name = "Name";
		}
	}
}
