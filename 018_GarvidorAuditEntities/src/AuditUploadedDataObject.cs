/*
 * Carries an AuditUploaded record: which assessment was uploaded, for which recipient company,
 * with what status, starting value and validation settings. The copying constructor reads each
 * entity value only when its IsNull flag is clear, the properties let callers edit the copy, and
 * CopyBack writes every field and the OBID onto a target AuditUploaded. Because the class is
 * Serializable, the private fields are what cross the wire.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditUploadedDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditUploadedDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// A Guid field defaults to Guid.Empty, so an assessment or recipient company that is null
        /// on the entity arrives as Guid.Empty and is written back that way.
        /// </summary>
        private System.Guid m_AssessmentOBID;
        private DateTime m_LastUpdateTime;
        private System.Guid m_RecipientCompany;
        /// <summary>
        /// Enum fields default to 0, which is Uninitialised in UploadedStatusEnum,
        /// AuditValidationModeEnum and AuditValidationCpyMdEnum alike.
        /// </summary>
        private UploadedStatusEnum m_UploadStatus;
        /// <summary>
        /// Holds the value returned by the entity's InitialAssessmentValue property and hands it to
        /// copyTo in CopyBack; when the entity reports it as null the field keeps its default.
        /// </summary>
        private Currency m_InitialAssessmentValue;
        private AuditValidationModeEnum m_ValidationMode;
        private AuditValidationCpyMdEnum m_ValidationCopyMode;
        /// <summary>
        /// Plain string; nothing here checks it against ValidationMode or ValidationCopyMode.
        /// </summary>
        private string m_ValidationRecipient;
        #endregion

		#region Public Properties
		/// <summary>
		/// Access to Unique ID
		/// </summary>
		public System.Guid OBID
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
		#endregion

      
        #region Constructors

        /// <summary>
        /// Initialise a new instance of an AuditUploadedDataObject class from
        /// an AuditUploaded object.
        /// </summary>
        /// <param name="copyFrom">AuditUploaded object to copy from.</param>
        public AuditUploadedDataObject( AuditUploaded copyFrom )
        {
            // The OBID is read without a null guard; every other field below is guarded.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.AssessmentOBID)
								m_AssessmentOBID = copyFrom.AssessmentOBID;
																// LastUpdateTime is not refreshed here: it holds the
																// entity's stored time, or DateTime.MinValue when
																// that value is null.
																if ( !copyFrom.IsNull.LastUpdateTime)
								m_LastUpdateTime = copyFrom.LastUpdateTime;
																if ( !copyFrom.IsNull.RecipientCompany)
								m_RecipientCompany = copyFrom.RecipientCompany;
																if ( !copyFrom.IsNull.UploadStatus)
								m_UploadStatus = copyFrom.UploadStatus;
																if ( !copyFrom.IsNull.InitialAssessmentValue)
								m_InitialAssessmentValue = copyFrom.InitialAssessmentValue;
																if ( !copyFrom.IsNull.ValidationMode)
								m_ValidationMode = copyFrom.ValidationMode;
																if ( !copyFrom.IsNull.ValidationCopyMode)
								m_ValidationCopyMode = copyFrom.ValidationCopyMode;
																if ( !copyFrom.IsNull.ValidationRecipient)
								m_ValidationRecipient = copyFrom.ValidationRecipient;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditUploadedDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditUploaded to copy to.</param>
        public void CopyBack( AuditUploaded copyTo )
        {
					// Writes all nine values without guards, so for instance an unset UploadStatus
					// goes back as Uninitialised rather than leaving the target's value alone.
					copyTo.OID.OBID = m_OBID;
							copyTo.AssessmentOBID = m_AssessmentOBID;
								copyTo.LastUpdateTime = m_LastUpdateTime;
								copyTo.RecipientCompany = m_RecipientCompany;
								copyTo.UploadStatus = m_UploadStatus;
								copyTo.InitialAssessmentValue = m_InitialAssessmentValue;
								copyTo.ValidationMode = m_ValidationMode;
								copyTo.ValidationCopyMode = m_ValidationCopyMode;
								copyTo.ValidationRecipient = m_ValidationRecipient;
        }

        #endregion

								public Guid AssessmentOBID
						{
						get
						{
							return m_AssessmentOBID;
						}

						set
						{
							m_AssessmentOBID = value;
							
						}

						}
							public DateTime LastUpdateTime
						{
						get
						{
							return m_LastUpdateTime;
						}

						set
						{
							m_LastUpdateTime = value;
							
						}

						}
							public Guid RecipientCompany
						{
						get
						{
							return m_RecipientCompany;
						}

						set
						{
							m_RecipientCompany = value;
							
						}

						}
							public UploadedStatusEnum UploadStatus
						{
						get
						{
							return m_UploadStatus;
						}

						set
						{
							m_UploadStatus = value;
							
						}

						}
							public Currency InitialAssessmentValue
						{
						get
						{
							return m_InitialAssessmentValue;
						}

						set
						{
							m_InitialAssessmentValue = value;
							
						}

						}
							public AuditValidationModeEnum ValidationMode
						{
						get
						{
							return m_ValidationMode;
						}

						set
						{
							m_ValidationMode = value;
							
						}

						}
							public AuditValidationCpyMdEnum ValidationCopyMode
						{
						get
						{
							return m_ValidationCopyMode;
						}

						set
						{
							m_ValidationCopyMode = value;
							
						}

						}
							public string ValidationRecipient
						{
						get
						{
							return m_ValidationRecipient;
						}

						set
						{
							m_ValidationRecipient = value;
							
						}

						}
				}
} 
