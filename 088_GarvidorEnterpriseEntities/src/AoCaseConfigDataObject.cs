/*
 * Carries an AoCaseConfig record's settings with its OBID as a serializable snapshot. The settings
 * are a configuration type, a document name, a notification hour count, a LocationPctNotif string,
 * a market value percentage and a withdrawn note. The data constructor copies only values the
 * record does not flag null, and CopyBack always writes every field back.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data.
	/// </summary>
	[Serializable]
	public class AoCaseConfigDataObject
	{
		/// <summary>
		/// An unset ConfigurationType is the enum default, the value whose underlying number is 0.
		/// </summary>
		private AoConfigurationTypeEnum m_ConfigurationType;
		private string m_DocumentName;
		/// <summary>
		/// This is a plain int with no range check, and it stays 0 when flagged null. For example,
		/// a record with no HoursNotifyCompromise comes out with HoursNotifyCompromise equal to 0,
		/// and CopyBack writes 0.
		/// </summary>
		private int m_HoursNotifyCompromise;
		private string m_LocationPctNotif;
		/// <summary>
		/// This is held as a Currency even though it is named a percentage; nothing here converts
		/// or scales it.
		/// </summary>
		private Currency m_MarketValuePercent;
		private string m_WithdrawnNote;
		
		/// <summary>
		/// Static Identity.
		/// </summary>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;
		
		/// <summary>
		/// Data constructor.
		/// </summary>
		/// <param name="copyFrom">Entity to create this data object from.</param>
		public AoCaseConfigDataObject(AoCaseConfig copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ConfigurationType) m_ConfigurationType = copyFrom.ConfigurationType;
			if (!copyFrom.IsNull.DocumentName) m_DocumentName = copyFrom.DocumentName;
			if (!copyFrom.IsNull.HoursNotifyCompromise) m_HoursNotifyCompromise = copyFrom.HoursNotifyCompromise;
			if (!copyFrom.IsNull.LocationPctNotif) m_LocationPctNotif = copyFrom.LocationPctNotif;
			if (!copyFrom.IsNull.MarketValuePercent) m_MarketValuePercent = copyFrom.MarketValuePercent;
			if (!copyFrom.IsNull.WithdrawnNote) m_WithdrawnNote = copyFrom.WithdrawnNote;
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AoCaseConfigDataObject()
		{ }
		
		/// <summary>
		/// Copies this data object back to an entity.
		/// </summary>
		public void CopyBack(AoCaseConfig copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.ConfigurationType = m_ConfigurationType;
			copyTo.DocumentName = m_DocumentName;
			copyTo.HoursNotifyCompromise = m_HoursNotifyCompromise;
			copyTo.LocationPctNotif = m_LocationPctNotif;
			copyTo.MarketValuePercent = m_MarketValuePercent;
			copyTo.WithdrawnNote = m_WithdrawnNote;
		}
		public AoConfigurationTypeEnum ConfigurationType
		{
			get { return m_ConfigurationType; }
			set { m_ConfigurationType = value; }
		}
		public string DocumentName
		{
			get { return m_DocumentName; }
			set { m_DocumentName = value; }
		}
		public int HoursNotifyCompromise
		{
			get { return m_HoursNotifyCompromise; }
			set { m_HoursNotifyCompromise = value; }
		}
		public string LocationPctNotif
		{
			get { return m_LocationPctNotif; }
			set { m_LocationPctNotif = value; }
		}
		public Currency MarketValuePercent
		{
			get { return m_MarketValuePercent; }
			set { m_MarketValuePercent = value; }
		}
		public string WithdrawnNote
		{
			get { return m_WithdrawnNote; }
			set { m_WithdrawnNote = value; }
		}
	}
}
