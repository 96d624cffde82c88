/*
 * Answers whether a callback record's Callback entry holds null. The entry is looked up by that
 * exact key in the base class's attribute table.
 */
using System;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
	[Serializable]
	public class ClientAppCallbackUrlsIsNull : IsNullHelper
	{
		public ClientAppCallbackUrlsIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
		 : base(attributes)
		{
		}

		public Boolean Callback
		{
			get
			{
				return m_Attributes["Callback"].Value == null;
			}
		}

	}
}
