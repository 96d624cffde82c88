/*
 * Carries a serializable snapshot of one dated, country-specific configuration entry: code,
 * country code, current value, description, a begin and end date, and a header string. The entity
 * constructor copies the OBID and each value not flagged null. CopyBack writes all of them back
 * unconditionally.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data component of the GeneralConfigurations entity
	/// </summary>
	[Serializable]
	public class GeneralConfigurationsDataObject
	{
		/// <summary>
		/// Filled only for values the entity does not flag as null. Otherwise the strings stay null
		/// and the dates stay DateTime.MinValue.
		/// </summary>
		private DateTime m_BEGINDATE;
		private string m_CODE;
		private string m_COUNTRYCODE;
		private string m_CURRENTVALUE;
		private string m_DESCRIPTION;
		private DateTime m_ENDDATE;
		private string m_NTC_HEADER;

		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get
			{
					return m_OBID;
			}
			set
			{
					m_OBID = value;
			}
		}

		/// <summary>
		/// Each value has its own IsNull guard, so a null ENDDATE does not stop the other values
		/// from copying. A null argument throws at the first line.
		/// </summary>
		public GeneralConfigurationsDataObject(GeneralConfigurations copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.BEGINDATE)    m_BEGINDATE = copyFrom.BEGINDATE;
			if (!copyFrom.IsNull.CODE)         m_CODE = copyFrom.CODE;
			if (!copyFrom.IsNull.COUNTRYCODE)  m_COUNTRYCODE = copyFrom.COUNTRYCODE;
			if (!copyFrom.IsNull.CURRENTVALUE) m_CURRENTVALUE = copyFrom.CURRENTVALUE;
			if (!copyFrom.IsNull.DESCRIPTION)  m_DESCRIPTION = copyFrom.DESCRIPTION;
			if (!copyFrom.IsNull.ENDDATE)      m_ENDDATE = copyFrom.ENDDATE;
			if (!copyFrom.IsNull.NTC_HEADER)   m_NTC_HEADER = copyFrom.NTC_HEADER;
		}

		public GeneralConfigurationsDataObject()
		{}

		/// <summary>
		/// Overwrites every target value with no null check. A date skipped by the constructor
		/// therefore comes back as DateTime.MinValue.
		/// </summary>
		public void CopyBack(GeneralConfigurations copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.BEGINDATE = m_BEGINDATE;
			copyTo.CODE = m_CODE;
			copyTo.COUNTRYCODE = m_COUNTRYCODE;
			copyTo.CURRENTVALUE = m_CURRENTVALUE;
			copyTo.DESCRIPTION = m_DESCRIPTION;
			copyTo.ENDDATE = m_ENDDATE;
			copyTo.NTC_HEADER = m_NTC_HEADER;
		}

		/// <summary>
		/// Unvalidated accessors. Changes reach the entity only through CopyBack.
		/// </summary>
		public DateTime BEGINDATE { get { return m_BEGINDATE; } set { m_BEGINDATE = value; } }
		public string CODE { get { return m_CODE; } set { m_CODE = value; } }
		public string COUNTRYCODE { get { return m_COUNTRYCODE; } set { m_COUNTRYCODE = value; } }
		public string CURRENTVALUE { get { return m_CURRENTVALUE; } set { m_CURRENTVALUE = value; } }
		public string DESCRIPTION { get { return m_DESCRIPTION; } set { m_DESCRIPTION = value; } }
		public DateTime ENDDATE { get { return m_ENDDATE; } set { m_ENDDATE = value; } }
		public string NTC_HEADER { get { return m_NTC_HEADER; } set { m_NTC_HEADER = value; } }
	}
}
