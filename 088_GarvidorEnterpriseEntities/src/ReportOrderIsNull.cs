/*
 * Reports whether each report order attribute is null: Assessment_FK, Created, Message,
 * ReportStatus and Wan. It looks up each key in the table given to IsNullHelper and tests the
 * Value for null.
 */
using System;

using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ReportOrderIsNull : IsNullHelper
	{
		public ReportOrderIsNull(AttributeHashtable attributes) : base(attributes)
		{
		}

		public bool Assessment_FK { get { return (m_Attributes["Assessment_FK"].Value==null); } }
		public bool Created { get { return (m_Attributes["Created"].Value==null); } }
		public bool Message { get { return (m_Attributes["Message"].Value==null); } }
		public bool ReportStatus { get { return (m_Attributes["ReportStatus"].Value==null); } }
		public bool Wan { get { return (m_Attributes["Wan"].Value==null); } }
	}
}
