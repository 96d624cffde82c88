/*
 * Carries an InvoiceParameters entity's values as a plain serializable object. The constructor
 * takes a snapshot of the entity, callers read or change the properties, and CopyBack writes every
 * field onto a target entity. The two directions treat nulls differently. The constructor takes a
 * value only when the entity's IsNull flag for it is clear, but CopyBack assigns all fields
 * unconditionally. So a value that was null in the source is written back as the field's default,
 * such as false, 0 or DateTime.MinValue. The identifier travels separately through OBID.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// The attribute lets runtime formatters serialize every field, private ones included, so any
	/// field added here travels with the object.
	/// </summary>
	[Serializable]
	public class InvoiceParametersDataObject
	{
		#region Declare Variables
		/// <summary>
		/// These fields keep their CLR defaults until the copy constructor or a property setter
		/// assigns them.
		/// </summary>
		private bool m_Active;
		private bool m_AutomaticReceipt;
		private int m_CustomDays;
		private DateTime m_EndDate;
		private bool m_ExclusionNote;
		private bool m_FullCompensation;
		private DateTime m_LastUpdatedDate;
		private bool m_MonthlyPeriod;
		private bool m_ShowInvoiceReport;
		private DateTime m_StartDate;
		private bool m_UseToleranceMargin;
		private bool m_ValidateRFC;
		private bool m_ValidateTotals;
		#endregion

		#region Declare OID
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Guid.Empty marks an object not built from an entity, and the parameterless constructor
		/// leaves it so.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Throws NullReferenceException if copyFrom is null, at the first read. The identifier is
		/// copied with no IsNull check, unlike every other value.
		/// </summary>
		public InvoiceParametersDataObject(InvoiceParameters copyFrom)
		{
			m_OBID = copyFrom.OBID;

			// Each guard skips a null source value without reading the entity's property, so the
			// field keeps its default.
			if (!copyFrom.IsNull.Active)
				m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.AutomaticReceipt)
				m_AutomaticReceipt = copyFrom.AutomaticReceipt;
			if (!copyFrom.IsNull.CustomDays)
				m_CustomDays = copyFrom.CustomDays;
			if (!copyFrom.IsNull.EndDate)
				m_EndDate = copyFrom.EndDate;
			if (!copyFrom.IsNull.ExclusionNote)
				m_ExclusionNote = copyFrom.ExclusionNote;
			if (!copyFrom.IsNull.FullCompensation)
				m_FullCompensation = copyFrom.FullCompensation;
			if (!copyFrom.IsNull.LastUpdatedDate)
				m_LastUpdatedDate = copyFrom.LastUpdatedDate;
			if (!copyFrom.IsNull.MonthlyPeriod)
				m_MonthlyPeriod = copyFrom.MonthlyPeriod;
			if (!copyFrom.IsNull.ShowInvoiceReport)
				m_ShowInvoiceReport = copyFrom.ShowInvoiceReport;
			if (!copyFrom.IsNull.StartDate)
				m_StartDate = copyFrom.StartDate;
			if (!copyFrom.IsNull.UseToleranceMargin)
				m_UseToleranceMargin = copyFrom.UseToleranceMargin;
			if (!copyFrom.IsNull.ValidateRFC)
				m_ValidateRFC = copyFrom.ValidateRFC;
			if (!copyFrom.IsNull.ValidateTotals)
				m_ValidateTotals = copyFrom.ValidateTotals;
		}

		/// <summary>
		/// Leaves OBID empty and all fields at their defaults, so CopyBack from a fresh instance
		/// writes those defaults over the target.
		/// </summary>
		public InvoiceParametersDataObject() { }
		#endregion

		#region Copy To Original
		/// <summary>
		/// The constructor reads the identifier from the entity's OBID property, but this method
		/// writes it through copyTo.OID.OBID. Every assignment runs, so fields never set here
		/// overwrite the target with defaults.
		/// </summary>
		public void CopyBack(InvoiceParameters copyTo)
		{
			//Copies back in to the original entity
			copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.AutomaticReceipt = m_AutomaticReceipt;
			// CustomDays falls back to 0 when it was null at copy time, so the value written here
			// cannot distinguish an unset count from zero.
			copyTo.CustomDays = m_CustomDays;
			// Example: a source with a null EndDate leaves DateTime.MinValue here, and that date
			// is what the target receives.
			copyTo.EndDate = m_EndDate;
			copyTo.ExclusionNote = m_ExclusionNote;
			copyTo.FullCompensation = m_FullCompensation;
			copyTo.LastUpdatedDate = m_LastUpdatedDate;
			copyTo.MonthlyPeriod = m_MonthlyPeriod;
			copyTo.ShowInvoiceReport = m_ShowInvoiceReport;
			copyTo.StartDate = m_StartDate;
			copyTo.UseToleranceMargin = m_UseToleranceMargin;
			copyTo.ValidateRFC = m_ValidateRFC;
			copyTo.ValidateTotals = m_ValidateTotals;
		}
		#endregion

		#region Properties
		public bool Active
		{
			get { return m_Active; }
			set { m_Active = value; }
		}

		public bool AutomaticReceipt
		{
			get { return m_AutomaticReceipt; }
			set { m_AutomaticReceipt = value; }
		}

		public int CustomDays
		{
			get { return m_CustomDays; }
			set { m_CustomDays = value; }
		}

		public DateTime EndDate
		{
			get { return m_EndDate; }
			set { m_EndDate = value; }
		}

		public bool ExclusionNote
		{
			get { return m_ExclusionNote; }
			set { m_ExclusionNote = value; }
		}

		public bool FullCompensation
		{
			get { return m_FullCompensation; }
			set { m_FullCompensation = value; }
		}

		public DateTime LastUpdatedDate
		{
			get { return m_LastUpdatedDate; }
			set { m_LastUpdatedDate = value; }
		}

		public bool MonthlyPeriod
		{
			get { return m_MonthlyPeriod; }
			set { m_MonthlyPeriod = value; }
		}

		public bool ShowInvoiceReport
		{
			get { return m_ShowInvoiceReport; }
			set { m_ShowInvoiceReport = value; }
		}

		public DateTime StartDate
		{
			get { return m_StartDate; }
			set { m_StartDate = value; }
		}

		public bool UseToleranceMargin
		{
			get { return m_UseToleranceMargin; }
			set { m_UseToleranceMargin = value; }
		}

		public bool ValidateRFC
		{
			get { return m_ValidateRFC; }
			set { m_ValidateRFC = value; }
		}

		public bool ValidateTotals
		{
			get { return m_ValidateTotals; }
			set { m_ValidateTotals = value; }
		}
		#endregion
	}
}
