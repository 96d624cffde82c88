/*
 * Carries one PredAuth audit statistic record across the wire. The copying constructor reads an
 * AuditStatPredAuth entity into private fields, the public properties let callers read or change
 * those fields, and CopyBack writes every field onto another AuditStatPredAuth. The class is
 * Serializable and keeps all its state in the private fields, so those fields are what travel. A
 * value is read in only when the entity's IsNull flag for it is clear, but CopyBack writes all of
 * them, so a target receives type defaults for anything never filled.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.AuditEntities
{
	#region Enums
	#endregion

    /// <summary>
    /// Definition for the AuditStatPredAuthDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class AuditStatPredAuthDataObject
    {
        #region Member Variables
        /// <summary>
        /// Starts as Guid.Empty, so an object built with the no-arg constructor carries an empty
        /// identifier until OBID is set or the copying constructor runs.
        /// </summary>
        private System.Guid m_OBID = System.Guid.Empty;
        private bool m_LogOnlyMode;
        private bool m_ValidResponseObtained;
        private bool m_ServiceTimeout;
        private double m_CallDuration;
        private int m_ErrorCode;
        private string m_ErrorText;
        private string m_DecisionId;
        /// <summary>
        /// When left unset this is 0, which is REDSDecisionEnum.Uninitialised; the PredAuth
        /// decision below likewise defaults to PredAuthDecisionEnum.Uninitialised.
        /// </summary>
        private REDSDecisionEnum m_REDSServiceDecision;
        private PredAuthDecisionEnum m_PredAuthDecision;
        private string m_InsurerResponse;
        private string m_WebServiceResponse;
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
        /// Initialise a new instance of an AuditStatPredAuthDataObject class from
        /// an AuditStatPredAuth object.
        /// </summary>
        /// <param name="copyFrom">AuditStatPredAuth object to copy from.</param>
        public AuditStatPredAuthDataObject( AuditStatPredAuth copyFrom )
        {
            // OBID is copied without an IsNull check, so the identifier always comes across even
            // when every other value on the entity is null.
            m_OBID = copyFrom.OBID;
						// Each guard skips a value the entity reports as null and leaves the field
						// at its type default: false for the three flags, 0 for CallDuration and
						// ErrorCode, null for the strings, and Uninitialised for the two
						// decisions.
						if ( !copyFrom.IsNull.LogOnlyMode)
								m_LogOnlyMode = copyFrom.LogOnlyMode;
																if ( !copyFrom.IsNull.ValidResponseObtained)
								m_ValidResponseObtained = copyFrom.ValidResponseObtained;
																if ( !copyFrom.IsNull.ServiceTimeout)
								m_ServiceTimeout = copyFrom.ServiceTimeout;
																if ( !copyFrom.IsNull.CallDuration)
								m_CallDuration = copyFrom.CallDuration;
																if ( !copyFrom.IsNull.ErrorCode)
								m_ErrorCode = copyFrom.ErrorCode;
																if ( !copyFrom.IsNull.ErrorText)
								m_ErrorText = copyFrom.ErrorText;
																if ( !copyFrom.IsNull.DecisionId)
								m_DecisionId = copyFrom.DecisionId;
																if ( !copyFrom.IsNull.REDSServiceDecision)
								m_REDSServiceDecision = copyFrom.REDSServiceDecision;
																if ( !copyFrom.IsNull.PredAuthDecision)
								m_PredAuthDecision = copyFrom.PredAuthDecision;
																if ( !copyFrom.IsNull.InsurerResponse)
								m_InsurerResponse = copyFrom.InsurerResponse;
																if ( !copyFrom.IsNull.WebServiceResponse)
								m_WebServiceResponse = copyFrom.WebServiceResponse;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public AuditStatPredAuthDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">AuditStatPredAuth to copy to.</param>
        public void CopyBack( AuditStatPredAuth copyTo )
        {
					// The identifier is written through copyTo.OID, while the constructor read it
					// from copyFrom.OBID.
					copyTo.OID.OBID = m_OBID;
							// No IsNull checks on the way back: every field is assigned, so a
							// value that was null when copied in goes out as its default, for
							// example ErrorCode 0 or ErrorText null.
							copyTo.LogOnlyMode = m_LogOnlyMode;
								copyTo.ValidResponseObtained = m_ValidResponseObtained;
								copyTo.ServiceTimeout = m_ServiceTimeout;
								copyTo.CallDuration = m_CallDuration;
								copyTo.ErrorCode = m_ErrorCode;
								copyTo.ErrorText = m_ErrorText;
								copyTo.DecisionId = m_DecisionId;
								copyTo.REDSServiceDecision = m_REDSServiceDecision;
								copyTo.PredAuthDecision = m_PredAuthDecision;
								copyTo.InsurerResponse = m_InsurerResponse;
								copyTo.WebServiceResponse = m_WebServiceResponse;
        }

        #endregion

								/// <summary>
								/// The properties below only read and write their backing fields,
								/// with no validation; values changed here reach an entity only
								/// when CopyBack is called.
								/// </summary>
								public bool LogOnlyMode
						{
						get
						{
							return m_LogOnlyMode;
						}

						set
						{
							m_LogOnlyMode = value;
							
						}

						}
							public bool ValidResponseObtained
						{
						get
						{
							return m_ValidResponseObtained;
						}

						set
						{
							m_ValidResponseObtained = value;
							
						}

						}
							public bool ServiceTimeout
						{
						get
						{
							return m_ServiceTimeout;
						}

						set
						{
							m_ServiceTimeout = value;
							
						}

						}
							public double CallDuration
						{
						get
						{
							return m_CallDuration;
						}

						set
						{
							m_CallDuration = value;
							
						}

						}
							public int ErrorCode
						{
						get
						{
							return m_ErrorCode;
						}

						set
						{
							m_ErrorCode = value;
							
						}

						}
							public string ErrorText
						{
						get
						{
							return m_ErrorText;
						}

						set
						{
							m_ErrorText = value;
							
						}

						}
							public string DecisionId
						{
						get
						{
							return m_DecisionId;
						}

						set
						{
							m_DecisionId = value;
							
						}

						}
							public REDSDecisionEnum REDSServiceDecision
						{
						get
						{
							return m_REDSServiceDecision;
						}

						set
						{
							m_REDSServiceDecision = value;
							
						}

						}
							public PredAuthDecisionEnum PredAuthDecision
						{
						get
						{
							return m_PredAuthDecision;
						}

						set
						{
							m_PredAuthDecision = value;
							
						}

						}
							public string InsurerResponse
						{
						get
						{
							return m_InsurerResponse;
						}

						set
						{
							m_InsurerResponse = value;
							
						}

						}
							public string WebServiceResponse
						{
						get
						{
							return m_WebServiceResponse;
						}

						set
						{
							m_WebServiceResponse = value;
							
						}

						}
				}
} 
