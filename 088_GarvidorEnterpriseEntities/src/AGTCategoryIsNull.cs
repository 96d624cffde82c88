/*
 * Gives null checks for a category's CategoryName and IsEnabled entries.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class AGTCategoryIsNull : IsNullHelper
	{
		public AGTCategoryIsNull(AttributeHashtable attributes ) : base(attributes){}

		 public bool CategoryName
		{
			get
			{
				return (m_Attributes[ "CategoryName" ].Value == null);

			}

		}
		 /// <summary>
		 /// Reports only whether IsEnabled is null; a disabled category still returns false.
		 /// </summary>
		 public bool IsEnabled
		{
			get
			{
				return (m_Attributes[ "IsEnabled" ].Value == null);

			}

		}

	}
}
