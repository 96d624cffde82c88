using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an Site entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class SiteIsNull :IsNullHelper
	{
		public SiteIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Description
		{
			get { return (m_Attributes["Description"].Value == null);}
		}
		public bool SiteID
		{
			get { return (m_Attributes["SiteID"].Value == null);}
		}
	}
}
