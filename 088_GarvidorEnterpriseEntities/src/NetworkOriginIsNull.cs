/*
 * Wraps an AttributeHashtable through the IsNullHelper base and reports whether the FromLocation
 * entry's Value is null, re-reading it on every access.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{

	[Serializable]
	public class NetworkOriginIsNull : IsNullHelper
	{
		#region constructor

		public NetworkOriginIsNull(AttributeHashtable attributes): base(attributes)
		{
		}

		#endregion constructor

		#region properties
		public bool FromLocation
		{
			get
			{ return (m_Attributes["FromLocation"].Value) == null;}
		}

		#endregion properties
	}

}
