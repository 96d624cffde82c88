/*
 * Reports which of six report-header fields are null, reading each from the attribute table that
 * the constructor forwards to IsNullHelper.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	[Serializable]
	public class ReportHeaderIsNull : IsNullHelper
	{
		#region Constructor
		public ReportHeaderIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		public bool Assessment_FK { get { return (m_Attributes["Assessment_FK"].Value == null); }}
		public bool Comments { get { return (m_Attributes["Comments"].Value == null); }}
		public bool CreationDate { get { return (m_Attributes["CreationDate"].Value == null); }}
		/// <summary>
		/// DeletionDate and CreationDate are looked up separately. A true here only means the
		/// DeletionDate entry holds null, whatever CreationDate holds.
		/// </summary>
		public bool DeletionDate { get { return (m_Attributes["DeletionDate"].Value == null); }}
		public bool OriginalFilename { get { return (m_Attributes["OriginalFilename"].Value == null); }}
		public bool SequenceNumber { get { return (m_Attributes["SequenceNumber"].Value == null); }}
#endregion
	}
	#endregion
}
