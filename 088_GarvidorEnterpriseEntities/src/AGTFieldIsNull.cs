/*
 * Gives null checks for a field definition's FieldName, IsEnabled and PathField entries, each
 * evaluated on read against the base's attribute table.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTFieldIsNull : IsNullHelper
	{
		public AGTFieldIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool FieldName
		{
			get
			{
				return (m_Attributes[ "FieldName" ].Value == null);

			}

		}
		 /// <summary>
		 /// An IsEnabled of false is a stored value, so it reports false.
		 /// </summary>
		 public bool IsEnabled
		{
			get
			{
				return (m_Attributes[ "IsEnabled" ].Value == null);

			}

		}
		 public bool PathField
		{
			get
			{
				return (m_Attributes[ "PathField" ].Value == null);

			}

		}

	}
}
