/*
 * Reports whether a permission record's ApplicationName and Name entries, in the attribute table
 * handed to the base class, hold null values.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class PermissionIsNull : IsNullHelper
	{
		public PermissionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean ApplicationName
		{
			get
			{
				return m_Attributes["ApplicationName"].Value == null;
			}
		}

		public Boolean Name
		{
			get
			{
				return m_Attributes["Name"].Value == null;
			}
		}

	}
}
