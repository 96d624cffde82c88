/*
 * Carries a work provider's option settings between a WorkProviderOptions record and a
 * serializable object. The record-taking constructor always reads the identifier, then reads each
 * option only when its IsNull flag is clear, so an unset option leaves the field at its type
 * default. CopyBack goes the other way and writes every field onto a target record, unset ones
 * included. A read-then-write round trip therefore turns an unset option into false, 0, 0.0, null
 * or the enum's zero value. The parameterless constructor gives an instance with every field at
 * its default, for callers that fill the properties themselves.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region WorkProviderOptionsDataObject
	/// <summary>
	/// Marked Serializable, so runtime serialization stores the private fields below; any field
	/// added here must itself be of a serializable type or serializing an instance fails.
	/// </summary>
	[Serializable()]
	public class WorkProviderOptionsDataObject
	{
		#region Private members declaration

		/// <summary>
		/// Starts as Guid.Empty. The copying constructor always overwrites it from the source with
		/// no IsNull check, while the parameterless constructor leaves it empty until OBID is set.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		private bool m_AllowAssessmentCreation;
		private int m_AttachmentMaxCount;
		private int m_AttachmentMaxSize;
		private bool m_AttachmentRestrictMime;
		private bool m_AttachmentRestrictType;
		private int m_AuthLevel;
		private bool m_AutoName;
		/// <summary>
		/// Reference values such as this string stay null when the source marks them unset, and
		/// CopyBack then writes that null onto the target.
		/// </summary>
		private string m_BSPrefix;
		private string m_LabelAdminA;
		private string m_LabelAdminB;
		private string m_LabelAdminC;
		private string m_LabelAdminD;
		private bool m_MandateVINRegSearch;
		private bool m_ManualEstimateEnabled;
		/// <summary>
		/// Read and written as a plain double with no range check in either direction; an unset
		/// source value leaves 0.0 here.
		/// </summary>
		private double m_PearlescentUpliftPcnt;
		private bool m_PearlRateEditAllowed;
		private int m_ReferenceSequence;
		private bool m_SignatureEnabled;
		private bool m_UseAuthLevel;
		private bool m_UseBSPrefix;
		/// <summary>
		/// An unset source value leaves this at the enum value numbered 0, whichever member that
		/// is, and CopyBack writes that member back.
		/// </summary>
		private UserCodeTypeEnum m_UserType;
		private bool m_WriteOffIndEnabled;
		private double m_WriteOffPercentage;

		#endregion

		#region OBID

		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value;  }
		}
		#endregion
		#region AllowAssessmentCreation

		public bool AllowAssessmentCreation
		{
			get { return m_AllowAssessmentCreation ; }
			set { m_AllowAssessmentCreation = value; }
		}
		#endregion
		#region AttachmentMaxCount

		public int AttachmentMaxCount
		{
			get { return m_AttachmentMaxCount ; }
			set { m_AttachmentMaxCount = value; }
		}
		#endregion
		#region AttachmentMaxSize

		public int AttachmentMaxSize
		{
			get { return m_AttachmentMaxSize ; }
			set { m_AttachmentMaxSize = value; }
		}
		#endregion
		#region AttachmentRestrictMime

		public bool AttachmentRestrictMime
		{
			get { return m_AttachmentRestrictMime ; }
			set { m_AttachmentRestrictMime = value; }
		}
		#endregion
		#region AttachmentRestrictType

		public bool AttachmentRestrictType
		{
			get { return m_AttachmentRestrictType ; }
			set { m_AttachmentRestrictType = value; }
		}
		#endregion
		#region AuthLevel

		public int AuthLevel
		{
			get { return m_AuthLevel ; }
			set { m_AuthLevel = value; }
		}
		#endregion
		#region AutoName

		public bool AutoName
		{
			get { return m_AutoName ; }
			set { m_AutoName = value; }
		}
		#endregion
		#region BSPrefix

		public string BSPrefix
		{
			get { return m_BSPrefix ; }
			set { m_BSPrefix = value; }
		}
		#endregion
		#region LabelAdminA

		public string LabelAdminA
		{
			get { return m_LabelAdminA ; }
			set { m_LabelAdminA = value; }
		}
		#endregion
		#region LabelAdminB

		public string LabelAdminB
		{
			get { return m_LabelAdminB ; }
			set { m_LabelAdminB = value; }
		}
		#endregion
		#region LabelAdminC

		public string LabelAdminC
		{
			get { return m_LabelAdminC ; }
			set { m_LabelAdminC = value; }
		}
		#endregion
		#region LabelAdminD

		public string LabelAdminD
		{
			get { return m_LabelAdminD ; }
			set { m_LabelAdminD = value; }
		}
		#endregion
		#region MandateVINRegSearch

		public bool MandateVINRegSearch
		{
			get { return m_MandateVINRegSearch ; }
			set { m_MandateVINRegSearch = value; }
		}
		#endregion
		#region ManualEstimateEnabled

		public bool ManualEstimateEnabled
		{
			get { return m_ManualEstimateEnabled ; }
			set { m_ManualEstimateEnabled = value; }
		}
		#endregion
		#region PearlescentUpliftPcnt

		public double PearlescentUpliftPcnt
		{
			get { return m_PearlescentUpliftPcnt ; }
			set { m_PearlescentUpliftPcnt = value; }
		}
		#endregion
		#region PearlRateEditAllowed

		public bool PearlRateEditAllowed
		{
			get { return m_PearlRateEditAllowed ; }
			set { m_PearlRateEditAllowed = value; }
		}
		#endregion
		#region ReferenceSequence

		public int ReferenceSequence
		{
			get { return m_ReferenceSequence ; }
			set { m_ReferenceSequence = value; }
		}
		#endregion
		#region SignatureEnabled

		public bool SignatureEnabled
		{
			get { return m_SignatureEnabled ; }
			set { m_SignatureEnabled = value; }
		}
		#endregion
		#region UseAuthLevel

		public bool UseAuthLevel
		{
			get { return m_UseAuthLevel ; }
			set { m_UseAuthLevel = value; }
		}
		#endregion
		#region UseBSPrefix

		public bool UseBSPrefix
		{
			get { return m_UseBSPrefix ; }
			set { m_UseBSPrefix = value; }
		}
		#endregion
		#region UserType

		public UserCodeTypeEnum UserType
		{
			get { return m_UserType ; }
			set { m_UserType = value; }
		}
		#endregion
		#region WriteOffIndEnabled

		public bool WriteOffIndEnabled
		{
			get { return m_WriteOffIndEnabled ; }
			set { m_WriteOffIndEnabled = value; }
		}
		#endregion
		#region WriteOffPercentage

		public double WriteOffPercentage
		{
			get { return m_WriteOffPercentage ; }
			set { m_WriteOffPercentage = value; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Throws NullReferenceException when copyFrom is null, because the first statement reads
		/// copyFrom.OBID. Nothing is assigned on copyFrom.
		/// </summary>
		public WorkProviderOptionsDataObject(WorkProviderOptions copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// Each following line has the same pattern: the value is copied only when
			// copyFrom.IsNull reports it set. For example, if IsNull.AttachmentMaxCount is true,
			// the record's AttachmentMaxCount getter is never called and the field keeps 0.
			if (!copyFrom.IsNull.AllowAssessmentCreation) m_AllowAssessmentCreation = copyFrom.AllowAssessmentCreation;
			if (!copyFrom.IsNull.AttachmentMaxCount) m_AttachmentMaxCount = copyFrom.AttachmentMaxCount;
			if (!copyFrom.IsNull.AttachmentMaxSize) m_AttachmentMaxSize = copyFrom.AttachmentMaxSize;
			if (!copyFrom.IsNull.AttachmentRestrictMime) m_AttachmentRestrictMime = copyFrom.AttachmentRestrictMime;
			if (!copyFrom.IsNull.AttachmentRestrictType) m_AttachmentRestrictType = copyFrom.AttachmentRestrictType;
			if (!copyFrom.IsNull.AuthLevel) m_AuthLevel = copyFrom.AuthLevel;
			if (!copyFrom.IsNull.AutoName) m_AutoName = copyFrom.AutoName;
			if (!copyFrom.IsNull.BSPrefix) m_BSPrefix = copyFrom.BSPrefix;
			if (!copyFrom.IsNull.LabelAdminA) m_LabelAdminA = copyFrom.LabelAdminA;
			if (!copyFrom.IsNull.LabelAdminB) m_LabelAdminB = copyFrom.LabelAdminB;
			if (!copyFrom.IsNull.LabelAdminC) m_LabelAdminC = copyFrom.LabelAdminC;
			if (!copyFrom.IsNull.LabelAdminD) m_LabelAdminD = copyFrom.LabelAdminD;
			if (!copyFrom.IsNull.MandateVINRegSearch) m_MandateVINRegSearch = copyFrom.MandateVINRegSearch;
			if (!copyFrom.IsNull.ManualEstimateEnabled) m_ManualEstimateEnabled = copyFrom.ManualEstimateEnabled;
			if (!copyFrom.IsNull.PearlescentUpliftPcnt) m_PearlescentUpliftPcnt = copyFrom.PearlescentUpliftPcnt;
			if (!copyFrom.IsNull.PearlRateEditAllowed) m_PearlRateEditAllowed = copyFrom.PearlRateEditAllowed;
			if (!copyFrom.IsNull.ReferenceSequence) m_ReferenceSequence = copyFrom.ReferenceSequence;
			if (!copyFrom.IsNull.SignatureEnabled) m_SignatureEnabled = copyFrom.SignatureEnabled;
			if (!copyFrom.IsNull.UseAuthLevel) m_UseAuthLevel = copyFrom.UseAuthLevel;
			if (!copyFrom.IsNull.UseBSPrefix) m_UseBSPrefix = copyFrom.UseBSPrefix;
			if (!copyFrom.IsNull.UserType) m_UserType = copyFrom.UserType;
			if (!copyFrom.IsNull.WriteOffIndEnabled) m_WriteOffIndEnabled = copyFrom.WriteOffIndEnabled;
			// Adding an option means adding a field, a property, a line here and a matching line
			// in CopyBack. A line left out here keeps the default; a line left out of CopyBack
			// leaves the target's existing value in place.
			if (!copyFrom.IsNull.WriteOffPercentage) m_WriteOffPercentage = copyFrom.WriteOffPercentage;
		}

		/// <summary>
		/// Leaves every field at its default, with OBID as Guid.Empty.
		/// </summary>
		public WorkProviderOptionsDataObject()
		{
		}
		#endregion

		/// <summary>
		/// Writes every field onto copyTo without consulting any IsNull state, so a value that was
		/// unset when read comes back as a concrete default. A null copyTo throws at the first
		/// statement.
		/// </summary>
		public void CopyBack(WorkProviderOptions copyTo)
		{
			// The identifier is written through copyTo.OID, not through the OBID property that the
			// constructor reads.
			copyTo.OID.OBID = m_OBID;
			copyTo.AllowAssessmentCreation = m_AllowAssessmentCreation;
			copyTo.AttachmentMaxCount = m_AttachmentMaxCount;
			copyTo.AttachmentMaxSize = m_AttachmentMaxSize;
			copyTo.AttachmentRestrictMime = m_AttachmentRestrictMime;
			copyTo.AttachmentRestrictType = m_AttachmentRestrictType;
			copyTo.AuthLevel = m_AuthLevel;
			copyTo.AutoName = m_AutoName;
			copyTo.BSPrefix = m_BSPrefix;
			copyTo.LabelAdminA = m_LabelAdminA;
			copyTo.LabelAdminB = m_LabelAdminB;
			copyTo.LabelAdminC = m_LabelAdminC;
			copyTo.LabelAdminD = m_LabelAdminD;
			copyTo.MandateVINRegSearch = m_MandateVINRegSearch;
			copyTo.ManualEstimateEnabled = m_ManualEstimateEnabled;
			copyTo.PearlescentUpliftPcnt = m_PearlescentUpliftPcnt;
			copyTo.PearlRateEditAllowed = m_PearlRateEditAllowed;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.SignatureEnabled = m_SignatureEnabled;
			copyTo.UseAuthLevel = m_UseAuthLevel;
			copyTo.UseBSPrefix = m_UseBSPrefix;
			copyTo.UserType = m_UserType;
			copyTo.WriteOffIndEnabled = m_WriteOffIndEnabled;
			copyTo.WriteOffPercentage = m_WriteOffPercentage;
		}
	}
	#endregion
}
