/*
 * Holds one check: SequenceNumber is true when that entry in the attribute table passed at
 * construction has a null Value, and false for a stored 0.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportElementIsNull : IsNullHelper
	{
		#region Constructor
		public ReportElementIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool SequenceNumber { get { return (m_Attributes["SequenceNumber"].Value == null); }}
#endregion
	}
	#endregion
}
