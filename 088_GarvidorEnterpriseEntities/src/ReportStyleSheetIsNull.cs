/*
 * Checks the Description, SheetCode and StyleSheet entries of the attribute table given at
 * construction. Each getter returns true only when its entry's Value is null.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportStyleSheetIsNull : IsNullHelper
	{
		#region Constructor
		public ReportStyleSheetIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool SheetCode { get { return (m_Attributes["SheetCode"].Value == null); }}
		public bool StyleSheet { get { return (m_Attributes["StyleSheet"].Value == null); }}
#endregion
	}
	#endregion
}
