/*
 * Snapshots an ArchiveInstance entity, with its references, vehicle details, costs and counts,
 * into a serializable object that CopyBack can later write onto another entity. The copying
 * constructor reads OBID unconditionally and reads every other field only when the entity's IsNull
 * flag for it is false, so absent values stay at their .NET defaults. CopyBack writes all
 * twenty-six fields plus the identity without checking anything, so a round trip writes defaults
 * wherever the source had nulls.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.ReferenceTypes;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	public class ArchiveInstanceDataObject
	{
		#region Constructors, Destructor
		/// <summary>
		/// copyFrom must not be null: the OBID read dereferences it and would throw
		/// NullReferenceException before any field is copied.
		/// </summary>
		public ArchiveInstanceDataObject ( ArchiveInstance copyFrom )
		{
			// OBID is read with no IsNull check, unlike every field after it.
			m_OBID = copyFrom.OBID;

			// From here each line keeps one rule: a field flagged null is skipped rather than
			// cleared, so it keeps its default. For example, a null ArchiveDate leaves
			// DateTime.MinValue, and a null ClaimReference three lines down leaves null.
			if (!copyFrom.IsNull.ArchiveDate) m_ArchiveDate = copyFrom.ArchiveDate;
			if (!copyFrom.IsNull.ArchiverReference) m_ArchiverReference = copyFrom.ArchiverReference;
			if (!copyFrom.IsNull.AuthorisationStatus) m_AuthorisationStatus = copyFrom.AuthorisationStatus;
			if (!copyFrom.IsNull.ClaimReference) m_ClaimReference = copyFrom.ClaimReference;
			if (!copyFrom.IsNull.CreatedDate) m_CreatedDate = copyFrom.CreatedDate;
			// The Currency totals follow the same rule. If GrandTotalExVAT is flagged null, the
			// field holds default(Currency) and nothing from the source, even when
			// GrandTotalIncVAT is set.
			if (!copyFrom.IsNull.GrandTotalExVAT) m_GrandTotalExVAT = copyFrom.GrandTotalExVAT;
			if (!copyFrom.IsNull.GrandTotalIncVAT) m_GrandTotalIncVAT = copyFrom.GrandTotalIncVAT;
			if (!copyFrom.IsNull.LabourCost) m_LabourCost = copyFrom.LabourCost;
			if (!copyFrom.IsNull.LastAssignedTo) m_LastAssignedTo = copyFrom.LastAssignedTo;
			if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
			if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
			// For the three counts a null flag leaves 0, so once copied, a missing NumberOfImages
			// and a real count of 0 cannot be told apart.
			if (!copyFrom.IsNull.NumberOfImages) m_NumberOfImages = copyFrom.NumberOfImages;
			if (!copyFrom.IsNull.NumberOfMailMessages) m_NumberOfMailMessages = copyFrom.NumberOfMailMessages;
			if (!copyFrom.IsNull.NumberOfVersions) m_NumberOfVersions = copyFrom.NumberOfVersions;
			if (!copyFrom.IsNull.OtherReference) m_OtherReference = copyFrom.OtherReference;
			if (!copyFrom.IsNull.PaintCost) m_PaintCost = copyFrom.PaintCost;
			if (!copyFrom.IsNull.PartsCost) m_PartsCost = copyFrom.PartsCost;
			if (!copyFrom.IsNull.PolicyNumber) m_PolicyNumber = copyFrom.PolicyNumber;
			if (!copyFrom.IsNull.ReferenceName) m_ReferenceName = copyFrom.ReferenceName;
			if (!copyFrom.IsNull.Registration) m_Registration = copyFrom.Registration;
			if (!copyFrom.IsNull.RepairerName) m_RepairerName = copyFrom.RepairerName;
			// TimeToArchive is also an int and likewise reads 0 when flagged null.
			if (!copyFrom.IsNull.TimeToArchive) m_TimeToArchive = copyFrom.TimeToArchive;
			if (!copyFrom.IsNull.UserStatus) m_UserStatus = copyFrom.UserStatus;
			if (!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
			if (!copyFrom.IsNull.WorkProvider) m_WorkProvider = copyFrom.WorkProvider;
			if (!copyFrom.IsNull.WorkstationVersion) m_WorkstationVersion = copyFrom.WorkstationVersion;
		}

		/// <summary>
		/// Leaves OBID at Guid.Empty and every other field at its default; the setters are the only
		/// way to fill the object before CopyBack.
		/// </summary>
		public ArchiveInstanceDataObject ( )
		{
		}

		/// <summary>
		/// Writes every field with no IsNull check and no validation, so defaults left by skipped
		/// fields overwrite whatever the target held. A null copyTo throws on the first assignment.
		/// </summary>
		public void CopyBack ( ArchiveInstance copyTo )
		{
			// Identity goes into copyTo.OID.OBID, while the copying constructor read it from
			// copyFrom.OBID.
			copyTo.OID.OBID = m_OBID;
			copyTo.ArchiveDate = m_ArchiveDate;
			copyTo.ArchiverReference = m_ArchiverReference;
			copyTo.AuthorisationStatus = m_AuthorisationStatus;
			copyTo.ClaimReference = m_ClaimReference;
			copyTo.CreatedDate = m_CreatedDate;
			copyTo.GrandTotalExVAT = m_GrandTotalExVAT;
			copyTo.GrandTotalIncVAT = m_GrandTotalIncVAT;
			copyTo.LabourCost = m_LabourCost;
			copyTo.LastAssignedTo = m_LastAssignedTo;
			copyTo.Manufacturer = m_Manufacturer;
			copyTo.Model = m_Model;
			copyTo.NumberOfImages = m_NumberOfImages;
			copyTo.NumberOfMailMessages = m_NumberOfMailMessages;
			copyTo.NumberOfVersions = m_NumberOfVersions;
			copyTo.OtherReference = m_OtherReference;
			copyTo.PaintCost = m_PaintCost;
			copyTo.PartsCost = m_PartsCost;
			copyTo.PolicyNumber = m_PolicyNumber;
			copyTo.ReferenceName = m_ReferenceName;
			copyTo.Registration = m_Registration;
			copyTo.RepairerName = m_RepairerName;
			copyTo.TimeToArchive = m_TimeToArchive;
			copyTo.UserStatus = m_UserStatus;
			copyTo.VehicleType = m_VehicleType;
			copyTo.WorkProvider = m_WorkProvider;
			copyTo.WorkstationVersion = m_WorkstationVersion;
		}


		#endregion

		#region private members - properties

		public Guid OBID
		{
			get { return m_OBID;}
			set { m_OBID = value;}
		}
		/// <summary>
		/// Guid.Empty until a copy or the setter supplies a value.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		public DateTime ArchiveDate
		{
			get { return m_ArchiveDate;}
			set { m_ArchiveDate = value;}
		}
		private DateTime m_ArchiveDate;

		public string ArchiverReference
		{
			get { return m_ArchiverReference;}
			set { m_ArchiverReference = value;}
		}
		private string m_ArchiverReference;

		public string AuthorisationStatus
		{
			get { return m_AuthorisationStatus;}
			set { m_AuthorisationStatus = value;}
		}
		private string m_AuthorisationStatus;

		public string ClaimReference
		{
			get { return m_ClaimReference;}
			set { m_ClaimReference = value;}
		}
		private string m_ClaimReference;

		public DateTime CreatedDate
		{
			get { return m_CreatedDate;}
			set { m_CreatedDate = value;}
		}
		private DateTime m_CreatedDate;

		/// <summary>
		/// The two grand totals are copied independently; neither is derived from the other or from
		/// LabourCost, PaintCost and PartsCost in this class.
		/// </summary>
		public Currency GrandTotalExVAT
		{
			get { return m_GrandTotalExVAT;}
			set { m_GrandTotalExVAT = value;}
		}
		private Currency m_GrandTotalExVAT;

		public Currency GrandTotalIncVAT
		{
			get { return m_GrandTotalIncVAT;}
			set { m_GrandTotalIncVAT = value;}
		}
		private Currency m_GrandTotalIncVAT;

		public Currency LabourCost
		{
			get { return m_LabourCost;}
			set { m_LabourCost = value;}
		}
		private Currency m_LabourCost;

		public string LastAssignedTo
		{
			get { return m_LastAssignedTo;}
			set { m_LastAssignedTo = value;}
		}
		private string m_LastAssignedTo;

		public string Manufacturer
		{
			get { return m_Manufacturer;}
			set { m_Manufacturer = value;}
		}
		private string m_Manufacturer;

		public string Model
		{
			get { return m_Model;}
			set { m_Model = value;}
		}
		private string m_Model;

		/// <summary>
		/// Plain int with no range check; the setter accepts negative values.
		/// </summary>
		public int NumberOfImages
		{
			get { return m_NumberOfImages;}
			set { m_NumberOfImages = value;}
		}
		private int m_NumberOfImages;

		public int NumberOfMailMessages
		{
			get { return m_NumberOfMailMessages;}
			set { m_NumberOfMailMessages = value;}
		}
		private int m_NumberOfMailMessages;

		public int NumberOfVersions
		{
			get { return m_NumberOfVersions;}
			set { m_NumberOfVersions = value;}
		}
		private int m_NumberOfVersions;

		public string OtherReference
		{
			get { return m_OtherReference;}
			set { m_OtherReference = value;}
		}
		private string m_OtherReference;

		public Currency PaintCost
		{
			get { return m_PaintCost;}
			set { m_PaintCost = value;}
		}
		private Currency m_PaintCost;

		public Currency PartsCost
		{
			get { return m_PartsCost;}
			set { m_PartsCost = value;}
		}
		private Currency m_PartsCost;

		public string PolicyNumber
		{
			get { return m_PolicyNumber;}
			set { m_PolicyNumber = value;}
		}
		private string m_PolicyNumber;

		public string ReferenceName
		{
			get { return m_ReferenceName;}
			set { m_ReferenceName = value;}
		}
		private string m_ReferenceName;

		public string Registration
		{
			get { return m_Registration;}
			set { m_Registration = value;}
		}
		private string m_Registration;

		public string RepairerName
		{
			get { return m_RepairerName;}
			set { m_RepairerName = value;}
		}
		private string m_RepairerName;

		public int TimeToArchive
		{
			get { return m_TimeToArchive;}
			set { m_TimeToArchive = value;}
		}
		private int m_TimeToArchive;

		public string UserStatus
		{
			get { return m_UserStatus;}
			set { m_UserStatus = value;}
		}
		private string m_UserStatus;

		public string VehicleType
		{
			get { return m_VehicleType;}
			set { m_VehicleType = value;}
		}
		private string m_VehicleType;

		public string WorkProvider
		{
			get { return m_WorkProvider;}
			set { m_WorkProvider = value;}
		}
		private string m_WorkProvider;

		public string WorkstationVersion
		{
			get { return m_WorkstationVersion;}
			set { m_WorkstationVersion = value;}
		}
		private string m_WorkstationVersion;

		#endregion


	}
}
