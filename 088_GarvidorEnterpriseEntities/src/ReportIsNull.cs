/*
 * Answers whether the HTMLTemplate or ReportTitle entry in the supplied attribute table is null,
 * looking the key up again on every read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportIsNull : IsNullHelper
	{
		#region Constructor
		public ReportIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool HTMLTemplate { get { return (m_Attributes["HTMLTemplate"].Value == null); }}
		public bool ReportTitle { get { return (m_Attributes["ReportTitle"].Value == null); }}
#endregion
	}
	#endregion
}
