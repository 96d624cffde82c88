/*
 * Reports whether the CreationDate, Data or ReportType entries of the supplied attribute table are
 * null. Each getter indexes the inherited m_Attributes by its own name on every call.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportContentIsNull : IsNullHelper
	{
		#region Constructor
		public ReportContentIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool CreationDate { get { return (m_Attributes["CreationDate"].Value == null); }}
		public bool Data { get { return (m_Attributes["Data"].Value == null); }}
		public bool ReportType { get { return (m_Attributes["ReportType"].Value == null); }}
#endregion
	}
	#endregion
}
