/*
 * Defines a persisted entity with no declared associations. It keeps two identifiers, an update
 * time, an upload status, an initial value and validation settings in the base Attributes
 * collection. The constructor registers the attributes before building the IsNull helper, and each
 * property reads or writes one attribute by a literal key equal to its constant.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	[PersistenceInfo("OBID", "AUSLAD", "DSL_AUDIT")]
	[Serializable()]
	public class AuditUploaded : DocumentEntity
	{				
		private AuditUploadedIsNull m_IsNull;
		
		public AuditUploadedIsNull IsNull 
		{ 
			get { return m_IsNull; }
		}
		
		/// <summary>
		/// ValidationRecipient is the only string attribute here and the only one registered with a
		/// nonzero second argument.
		/// </summary>
		private void InitialiseAttributes()
		{
			// AssessmentOBID and RecipientCompany are plain Guid attributes rather than
			// associations, so this class loads no related entity through them.
			base.AddAttributeInfo(Attribute.AssessmentOBID, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.LastUpdateTime, 0, typeof (System.DateTime));
			base.AddAttributeInfo(Attribute.RecipientCompany, 0, typeof (System.Guid));
			base.AddAttributeInfo(Attribute.UploadStatus, 0, typeof (UploadedStatusEnum));
			base.AddAttributeInfo(Attribute.InitialAssessmentValue, 0, typeof (Garvidor.Common.BaseEntities.Currency));
			// ValidationMode uses the same AuditValidationModeEnum as AuditStat.VldtnRoutAction,
			// while ValidationCopyMode uses a separate enum.
			base.AddAttributeInfo(Attribute.ValidationMode, 0, typeof (AuditValidationModeEnum));
			base.AddAttributeInfo(Attribute.ValidationCopyMode, 0, typeof (AuditValidationCpyMdEnum));
			base.AddAttributeInfo(Attribute.ValidationRecipient, 8, typeof (string));

		}
		
		public AuditUploaded()
		{
			InitialiseAttributes();
			m_IsNull = new AuditUploadedIsNull(base.Attributes);
		}

		public static class Attribute
		{
			public const string AssessmentOBID = "AssessmentOBID";
			public const string LastUpdateTime = "LastUpdateTime";
			public const string RecipientCompany = "RecipientCompany";
			public const string UploadStatus = "UploadStatus";
			public const string InitialAssessmentValue = "InitialAssessmentValue";
			public const string ValidationMode = "ValidationMode";
			public const string ValidationCopyMode = "ValidationCopyMode";
			public const string ValidationRecipient = "ValidationRecipient";

		}

		/// <summary>
		/// Unboxed as a Guid, so a null Value throws NullReferenceException, and any other stored
		/// type throws InvalidCastException on read.
		/// </summary>
		public System.Guid AssessmentOBID
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["AssessmentOBID"].Value;
			}
			set
			{
				Attributes["AssessmentOBID"].Value = value;
			}
		}

		/// <summary>
		/// The other properties' setters do not refresh LastUpdateTime; it changes only when it is
		/// assigned directly.
		/// </summary>
		public System.DateTime LastUpdateTime
		{
			get
			{
				return (System.DateTime)(System.DateTime) Attributes["LastUpdateTime"].Value;
			}
			set
			{
				Attributes["LastUpdateTime"].Value = value;
			}
		}

		public System.Guid RecipientCompany
		{
			get
			{
				return (System.Guid)(System.Guid) Attributes["RecipientCompany"].Value;
			}
			set
			{
				Attributes["RecipientCompany"].Value = value;
			}
		}

		public UploadedStatusEnum UploadStatus
		{
			get
			{
				return (UploadedStatusEnum)(UploadedStatusEnum) Attributes["UploadStatus"].Value;
			}
			set
			{
				Attributes["UploadStatus"].Value = value;
			}
		}

		public Garvidor.Common.BaseEntities.Currency InitialAssessmentValue
		{
			get
			{
				return (Garvidor.Common.BaseEntities.Currency)(Garvidor.Common.BaseEntities.Currency) Attributes["InitialAssessmentValue"].Value;
			}
			set
			{
				Attributes["InitialAssessmentValue"].Value = value;
			}
		}

		public AuditValidationModeEnum ValidationMode
		{
			get
			{
				return (AuditValidationModeEnum)(AuditValidationModeEnum) Attributes["ValidationMode"].Value;
			}
			set
			{
				Attributes["ValidationMode"].Value = value;
			}
		}

		public AuditValidationCpyMdEnum ValidationCopyMode
		{
			get
			{
				return (AuditValidationCpyMdEnum)(AuditValidationCpyMdEnum) Attributes["ValidationCopyMode"].Value;
			}
			set
			{
				Attributes["ValidationCopyMode"].Value = value;
			}
		}

		public string ValidationRecipient
		{
			get
			{
				return Attributes["ValidationRecipient"].Value as string;
			}
			set
			{
				Attributes["ValidationRecipient"].Value = value;
			}
		}
	}
}
