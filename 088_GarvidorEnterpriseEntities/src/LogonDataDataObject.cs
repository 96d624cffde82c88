/*
 * Holds a LogonData entity's values in a plain serializable object made only of fields and
 * pass-through properties. The constructor copies OBID from a LogonData, then copies each field
 * whose IsNull flag is clear; a flagged field keeps its C# default. CopyBack goes the other way:
 * it writes OBID into the target's OID and assigns every field with no null checks. So on a round
 * trip from LogonData to this object and back, a field that was null in the source is written back
 * as its default value instead of being skipped.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Enterprise.Common;

	/// <summary>
	/// Marked serializable so instances can go through .NET serialization. All of an instance's
	/// state, the OBID included, is in the private fields below.
	/// </summary>
	[Serializable]
	public class LogonDataDataObject 
	{
		/// <summary>
		/// Each field starts at its C# default (false, 0, 0.0 or null). It keeps that value unless
		/// the copying constructor or a setter overwrites it.
		/// </summary>
		private bool m_AllMailNonAxAvailable;
		private bool m_AlmostExpired;
		private bool m_ZendarexVINRegSearchOnForCo;
		private bool m_ZendarexVINRegSearchOnGlobal;
		private int m_ClientVersionSupported;
		private string m_CrossChargeConfig;
		private string m_CustomerNumber;
		private int m_DaysUntilExpiry;
		private ValuationGuideEnum m_DefaultValuationGuide;
		private bool m_EnableValuationRef;
		private string m_HeaderLine01;
		private string m_HeaderLine02;
		private string m_HeaderLine03;
		private string m_HeaderLine04;
		private string m_ManufPermissionsBike;
		private string m_ManufPermissionsCar;
		private string m_ManufPermissionsCommercial;
		private int m_MaxCalculationOffline;
		private int m_MaxDaysOffline;
		private string m_Originator;
		private string m_RegionCode;
		private string m_TerminalId;
		private bool m_TmisSubscriber;
		private bool m_UseCompanyOnAuthorityNote;
		private int m_UserCode;
		private bool m_UserHasEmail;
		private bool m_UseSoftwareUpdates;
		private double m_VATRate;

		/// <summary>
		/// Stays Guid.Empty after the parameterless constructor until the OBID setter is used, and
		/// CopyBack then writes Guid.Empty into the target's OID.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// OBID is read without a guard, so a null copyFrom throws on that first access. All other
		/// fields are guarded one by one by their IsNull flag.
		/// </summary>
		public LogonDataDataObject(LogonData copyFrom)
		{
			m_OBID = copyFrom.OBID;

			if (!copyFrom.IsNull.AllMailNonAxAvailable) m_AllMailNonAxAvailable = copyFrom.AllMailNonAxAvailable;
			if (!copyFrom.IsNull.AlmostExpired) m_AlmostExpired = copyFrom.AlmostExpired;
			if (!copyFrom.IsNull.ZendarexVINRegSearchOnForCo) m_ZendarexVINRegSearchOnForCo = copyFrom.ZendarexVINRegSearchOnForCo;
			if (!copyFrom.IsNull.ZendarexVINRegSearchOnGlobal) m_ZendarexVINRegSearchOnGlobal = copyFrom.ZendarexVINRegSearchOnGlobal;
			if (!copyFrom.IsNull.ClientVersionSupported) m_ClientVersionSupported = copyFrom.ClientVersionSupported;
			if (!copyFrom.IsNull.CrossChargeConfig) m_CrossChargeConfig = copyFrom.CrossChargeConfig;
			if (!copyFrom.IsNull.CustomerNumber) m_CustomerNumber = copyFrom.CustomerNumber;
			// Worked case: if IsNull.DaysUntilExpiry is set, m_DaysUntilExpiry stays 0, and a
			// later CopyBack writes 0 into the target's DaysUntilExpiry.
			if (!copyFrom.IsNull.DaysUntilExpiry) m_DaysUntilExpiry = copyFrom.DaysUntilExpiry;
			// A null-flagged default guide leaves this field at its type's default value, and
			// CopyBack later writes that value back to the target.
			if (!copyFrom.IsNull.DefaultValuationGuide) m_DefaultValuationGuide = copyFrom.DefaultValuationGuide;
			if (!copyFrom.IsNull.EnableValuationRef) m_EnableValuationRef = copyFrom.EnableValuationRef;
			if (!copyFrom.IsNull.HeaderLine01) m_HeaderLine01 = copyFrom.HeaderLine01;
			if (!copyFrom.IsNull.HeaderLine02) m_HeaderLine02 = copyFrom.HeaderLine02;
			if (!copyFrom.IsNull.HeaderLine03) m_HeaderLine03 = copyFrom.HeaderLine03;
			if (!copyFrom.IsNull.HeaderLine04) m_HeaderLine04 = copyFrom.HeaderLine04;
			if (!copyFrom.IsNull.ManufPermissionsBike) m_ManufPermissionsBike = copyFrom.ManufPermissionsBike;
			if (!copyFrom.IsNull.ManufPermissionsCar) m_ManufPermissionsCar = copyFrom.ManufPermissionsCar;
			if (!copyFrom.IsNull.ManufPermissionsCommercial) m_ManufPermissionsCommercial = copyFrom.ManufPermissionsCommercial;
			if (!copyFrom.IsNull.MaxCalculationOffline) m_MaxCalculationOffline = copyFrom.MaxCalculationOffline;
			if (!copyFrom.IsNull.MaxDaysOffline) m_MaxDaysOffline = copyFrom.MaxDaysOffline;
			if (!copyFrom.IsNull.Originator) m_Originator = copyFrom.Originator;
			if (!copyFrom.IsNull.RegionCode) m_RegionCode = copyFrom.RegionCode;
			if (!copyFrom.IsNull.TerminalId) m_TerminalId = copyFrom.TerminalId;
			if (!copyFrom.IsNull.TmisSubscriber) m_TmisSubscriber = copyFrom.TmisSubscriber;
			if (!copyFrom.IsNull.UseCompanyOnAuthorityNote) m_UseCompanyOnAuthorityNote = copyFrom.UseCompanyOnAuthorityNote;
			if (!copyFrom.IsNull.UserCode) m_UserCode = copyFrom.UserCode;
			if (!copyFrom.IsNull.UserHasEmail) m_UserHasEmail = copyFrom.UserHasEmail;
			if (!copyFrom.IsNull.UseSoftwareUpdates) m_UseSoftwareUpdates = copyFrom.UseSoftwareUpdates;
			// The rate is kept as a double with no range check or rounding. A null-flagged rate
			// stays 0.0.
			if (!copyFrom.IsNull.VATRate) m_VATRate = copyFrom.VATRate;
		}

		/// <summary>
		/// Leaves every field at its default and OBID at Guid.Empty. Values have to be set through
		/// the properties, otherwise CopyBack writes defaults over the target.
		/// </summary>
		public LogonDataDataObject()
		{
		}

		/// <summary>
		/// Overwrites every listed property of the target, not just the ones assigned on this
		/// object. Fields never set here therefore replace the target's values with defaults.
		/// copyTo must not be null.
		/// </summary>
		public void CopyBack(LogonData copyTo)
		{
			// The identity goes into the target's OID object rather than an OBID property, so
			// copyTo.OID must already exist when this runs.
			copyTo.OID.OBID = m_OBID;

			copyTo.AllMailNonAxAvailable = m_AllMailNonAxAvailable;
			copyTo.AlmostExpired = m_AlmostExpired;
			copyTo.ZendarexVINRegSearchOnForCo = m_ZendarexVINRegSearchOnForCo;
			copyTo.ZendarexVINRegSearchOnGlobal = m_ZendarexVINRegSearchOnGlobal;
			copyTo.ClientVersionSupported = m_ClientVersionSupported;
			copyTo.CrossChargeConfig = m_CrossChargeConfig;
			copyTo.CustomerNumber = m_CustomerNumber;
			copyTo.DaysUntilExpiry = m_DaysUntilExpiry;
			copyTo.DefaultValuationGuide = m_DefaultValuationGuide;
			copyTo.EnableValuationRef = m_EnableValuationRef;
			copyTo.HeaderLine01 = m_HeaderLine01;
			copyTo.HeaderLine02 = m_HeaderLine02;
			copyTo.HeaderLine03 = m_HeaderLine03;
			copyTo.HeaderLine04 = m_HeaderLine04;
			copyTo.ManufPermissionsBike = m_ManufPermissionsBike;
			copyTo.ManufPermissionsCar = m_ManufPermissionsCar;
			copyTo.ManufPermissionsCommercial = m_ManufPermissionsCommercial;
			copyTo.MaxCalculationOffline = m_MaxCalculationOffline;
			copyTo.MaxDaysOffline = m_MaxDaysOffline;
			copyTo.Originator = m_Originator;
			copyTo.RegionCode = m_RegionCode;
			copyTo.TerminalId = m_TerminalId;
			copyTo.TmisSubscriber = m_TmisSubscriber;
			copyTo.UseCompanyOnAuthorityNote = m_UseCompanyOnAuthorityNote;
			copyTo.UserCode = m_UserCode;
			copyTo.UserHasEmail = m_UserHasEmail;
			copyTo.UseSoftwareUpdates = m_UseSoftwareUpdates;
			copyTo.VATRate = m_VATRate;
		}

		/// <summary>
		/// These properties are plain pass-throughs with no validation. Any value, such as a
		/// negative DaysUntilExpiry or an empty header line, is stored as is and copied back as is.
		/// </summary>
		public bool AllMailNonAxAvailable
		{
			get { return m_AllMailNonAxAvailable; }
			set { m_AllMailNonAxAvailable = value; }
		}

		public bool AlmostExpired
		{
			get { return m_AlmostExpired; }
			set { m_AlmostExpired = value; }
		}

		public bool ZendarexVINRegSearchOnForCo
		{
			get { return m_ZendarexVINRegSearchOnForCo; }
			set { m_ZendarexVINRegSearchOnForCo = value; }
		}

		public bool ZendarexVINRegSearchOnGlobal
		{
			get { return m_ZendarexVINRegSearchOnGlobal; }
			set { m_ZendarexVINRegSearchOnGlobal = value; }
		}

		public int ClientVersionSupported
		{
			get { return m_ClientVersionSupported; }
			set { m_ClientVersionSupported = value; }
		}

		public string CrossChargeConfig
		{
			get { return m_CrossChargeConfig; }
			set { m_CrossChargeConfig = value; }
		}

		public string CustomerNumber
		{
			get { return m_CustomerNumber; }
			set { m_CustomerNumber = value; }
		}

		public int DaysUntilExpiry
		{
			get { return m_DaysUntilExpiry; }
			set { m_DaysUntilExpiry = value; }
		}

		public ValuationGuideEnum DefaultValuationGuide
		{
			get { return m_DefaultValuationGuide; }
			set { m_DefaultValuationGuide = value; }
		}

		public bool EnableValuationRef
		{
			get { return m_EnableValuationRef; }
			set { m_EnableValuationRef = value; }
		}

		public string HeaderLine01
		{
			get { return m_HeaderLine01; }
			set { m_HeaderLine01 = value; }
		}

		public string HeaderLine02
		{
			get { return m_HeaderLine02; }
			set { m_HeaderLine02 = value; }
		}

		public string HeaderLine03
		{
			get { return m_HeaderLine03; }
			set { m_HeaderLine03 = value; }
		}

		public string HeaderLine04
		{
			get { return m_HeaderLine04; }
			set { m_HeaderLine04 = value; }
		}

		public string ManufPermissionsBike
		{
			get { return m_ManufPermissionsBike; }
			set { m_ManufPermissionsBike = value; }
		}

		public string ManufPermissionsCar
		{
			get { return m_ManufPermissionsCar; }
			set { m_ManufPermissionsCar = value; }
		}

		public string ManufPermissionsCommercial
		{
			get { return m_ManufPermissionsCommercial; }
			set { m_ManufPermissionsCommercial = value; }
		}

		public int MaxCalculationOffline
		{
			get { return m_MaxCalculationOffline; }
			set { m_MaxCalculationOffline = value; }
		}

		public int MaxDaysOffline
		{
			get { return m_MaxDaysOffline; }
			set { m_MaxDaysOffline = value; }
		}

		public string Originator
		{
			get { return m_Originator; }
			set { m_Originator = value; }
		}

		public string RegionCode
		{
			get { return m_RegionCode; }
			set { m_RegionCode = value; }
		}

		public string TerminalId
		{
			get { return m_TerminalId; }
			set { m_TerminalId = value; }
		}

		public bool TmisSubscriber
		{
			get { return m_TmisSubscriber; }
			set { m_TmisSubscriber = value; }
		}

		public bool UseCompanyOnAuthorityNote
		{
			get { return m_UseCompanyOnAuthorityNote; }
			set { m_UseCompanyOnAuthorityNote = value; }
		}

		public int UserCode
		{
			get { return m_UserCode; }
			set { m_UserCode = value; }
		}

		public bool UserHasEmail
		{
			get { return m_UserHasEmail; }
			set { m_UserHasEmail = value; }
		}

		public bool UseSoftwareUpdates
		{
			get { return m_UseSoftwareUpdates; }
			set { m_UseSoftwareUpdates = value; }
		}

		public double VATRate
		{
			get { return m_VATRate; }
			set { m_VATRate = value; }
		}
	}
}
