using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an MetaData entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class MetaDataIsNull :IsNullHelper
	{
		public MetaDataIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Value
		{
			get { return (m_Attributes["Value"].Value == null);}
		}
	}
}
