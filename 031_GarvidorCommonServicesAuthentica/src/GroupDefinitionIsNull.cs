/*
 * Reports whether the value held in the base class's attribute table is null for a group record's
 * ApplicationName, CompanyCode, Name, ParentGroupId and Type fields.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class GroupDefinitionIsNull : IsNullHelper
	{
		public GroupDefinitionIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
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

		public Boolean CompanyCode
		{
			get
			{
				return m_Attributes["CompanyCode"].Value == null;
			}
		}

		public Boolean Name
		{
			get
			{
				return m_Attributes["Name"].Value == null;
			}
		}

		public Boolean ParentGroupId
		{
			get
			{
				// True only when no ParentGroupId is stored; any stored value, including zero,
				// gives false.
				return m_Attributes["ParentGroupId"].Value == null;
			}
		}

		public Boolean Type
		{
			get
			{
				return m_Attributes["Type"].Value == null;
			}
		}

	}
}
