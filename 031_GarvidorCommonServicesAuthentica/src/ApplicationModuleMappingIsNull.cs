/*
 * Reports whether the IsDefault and Module values stored in a mapping record's attribute table are
 * null. Each getter reads its entry again on every call.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ApplicationModuleMappingIsNull : IsNullHelper
	{
		public ApplicationModuleMappingIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean IsDefault
		{
			get
			{
				return m_Attributes["IsDefault"].Value == null;
			}
		}

		public Boolean Module
		{
			get
			{
				return m_Attributes["Module"].Value == null;
			}
		}

	}
}
