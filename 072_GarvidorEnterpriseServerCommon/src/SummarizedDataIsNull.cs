using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an SummarizedData entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class SummarizedDataIsNull :IsNullHelper
	{
		public SummarizedDataIsNull(AttributeHashtable attributes) : base(attributes) {}
		public bool Action
		{
			get { return (m_Attributes["Action"].Value == null);}
		}
		public bool Counts
		{
			get { return (m_Attributes["Counts"].Value == null);}
		}
		public bool YearMon
		{
			get { return (m_Attributes["YearMon"].Value == null);}
		}
	}
}
