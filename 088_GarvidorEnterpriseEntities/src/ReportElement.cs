/*
 * Gives an element of a report definition a sequence number, its only scalar attribute, and links
 * it to one SystemReport. The constructor registers SequenceNumber before building
 * ReportElementIsNull over Attributes. The SystemReport property reads its association as a single
 * object and sets it through the entry's list form.
 */
using System;
using System.Security.Principal;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Logging;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "REPELM", "REPORTS_NET")]
	[Association("ReportElement", "ReportDefinition", 1, AggregationType.Aggregation, false)]
	[Association("SystemReport", "SystemReport", 1, AggregationType.Component, true)]
	public class ReportElement : DocumentEntity
	{
		private ReportElementIsNull m_IsNull;

		/// <summary>
		/// Encapsulates all the information about IsNull states for all the attributes.
		/// </summary>
		public ReportElementIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		private void InitialiseAttributes()
		{

			AddAttributeInfo("SequenceNumber", 0, typeof(System.Int32));

		}
		public static class Association
		{
			public const string SystemReport = "SystemReport";
		}
		public static class Attribute
		{
			public const string SequenceNumber = "SequenceNumber";
		}

		public ReportElement()
			: base()
		{
			InitialiseAttributes();
			m_IsNull = new ReportElementIsNull(Attributes);
		}

		/// <summary>
		/// Nothing in this class keeps sequence numbers unique or contiguous among the elements of
		/// one definition. The int unboxing throws NullReferenceException if the stored value is
		/// null.
		/// </summary>
		public int SequenceNumber
		{
			get { return (int)Attributes["SequenceNumber"].Value; }
			set { Attributes["SequenceNumber"].Value = value; }
		}
		/// <summary>
		/// A null object from the entry casts to null, and an entity of another type throws
		/// InvalidCastException.
		/// </summary>
		public SystemReport SystemReport
		{
			get
			{
				return (SystemReport)Associated["SystemReport"].AsObject;
			}
			set
			{
				Associated["SystemReport"].AsList.Replace(value);
			}
		}

	}
}
