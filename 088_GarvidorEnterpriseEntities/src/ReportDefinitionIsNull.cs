/*
 * Offers null checks for seven report-definition fields, each reading the like-named entry of the
 * attribute table given to the constructor.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportDefinitionIsNull : IsNullHelper
	{
		#region Constructor
		public ReportDefinitionIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool DateLastUpdated { get { return (m_Attributes["DateLastUpdated"].Value == null); }}
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool MinClientVersion { get { return (m_Attributes["MinClientVersion"].Value == null); }}
		public bool RenderingEngine { get { return (m_Attributes["RenderingEngine"].Value == null); }}
		public bool ReportCode { get { return (m_Attributes["ReportCode"].Value == null); }}
		public bool ReportType { get { return (m_Attributes["ReportType"].Value == null); }}
		/// <summary>
		/// Inside this class, the simple name System binds to this property before the System
		/// namespace. Any code added here must write global::System to reach the namespace.
		/// </summary>
		public bool System { get { return (m_Attributes["System"].Value == null); }}
#endregion
	}
	#endregion
}
