/*
 * Reports, for one company options record, whether each of its thirty-six settings is null in the
 * attribute table. These cover identity fields such as code, name, prefix and type, archiving,
 * attachment and offline limits, password and login rules, and feature switches. Every getter is
 * independent: it reads the entry keyed by its own name from the inherited m_Attributes and
 * compares its Value with null. The class declares no state of its own, so getters may be read in
 * any order and as often as needed.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AeeCompanyOptionsIsNull : IsNullHelper
    {
       /// <summary>
       /// Passes the company's attribute table to IsNullHelper; no getter here writes to it, so
       /// repeated reads give the same answer while the table's values stay the same.
       /// </summary>
       public AeeCompanyOptionsIsNull(AttributeHashtable attributes):base(attributes){}
       public bool ActivationDate 
       { 
           get{ return m_Attributes["ActivationDate"].Value==null; }
       }
       public bool AllMailNonAxAvailable 
       { 
           get{ return m_Attributes["AllMailNonAxAvailable"].Value==null; }
       }
       /// <summary>
       /// Only nullness is reported: a stored ArchiveAfter of 0 is a value and gives false, and
       /// only a null Value gives true.
       /// </summary>
       public bool ArchiveAfter 
       { 
           get{ return m_Attributes["ArchiveAfter"].Value==null; }
       }
       public bool ArchiveOnlyCompleted 
       { 
           get{ return m_Attributes["ArchiveOnlyCompleted"].Value==null; }
       }
       /// <summary>
       /// For the attachment limits, true means no limit value is stored at all; the size of the
       /// limit is never examined.
       /// </summary>
       public bool AttachmentMaxCount 
       { 
           get{ return m_Attributes["AttachmentMaxCount"].Value==null; }
       }
       public bool AttachmentMaxSize 
       { 
           get{ return m_Attributes["AttachmentMaxSize"].Value==null; }
       }
       public bool BridgeEmailEnabled 
       { 
           get{ return m_Attributes["BridgeEmailEnabled"].Value==null; }
       }
       public bool BridgeEmailReplyTo 
       { 
           get{ return m_Attributes["BridgeEmailReplyTo"].Value==null; }
       }
       public bool BusCategory 
       { 
           get{ return m_Attributes["BusCategory"].Value==null; }
       }
       public bool CompanyCode 
       { 
           get{ return m_Attributes["CompanyCode"].Value==null; }
       }
       public bool CompanyName 
       { 
           get{ return m_Attributes["CompanyName"].Value==null; }
       }
       public bool CompanyPrefix 
       { 
           get{ return m_Attributes["CompanyPrefix"].Value==null; }
       }
       public bool CompanyType 
       { 
           get{ return m_Attributes["CompanyType"].Value==null; }
       }
       public bool DefaultValuationGuide 
       { 
           get{ return m_Attributes["DefaultValuationGuide"].Value==null; }
       }
       /// <summary>
       /// True means the flag is unset, not that archive access is disabled; a stored false and a
       /// stored true both give false.
       /// </summary>
       public bool DisableExpressArchiveAccess 
       { 
           get{ return m_Attributes["DisableExpressArchiveAccess"].Value==null; }
       }
       public bool DisableReceiveParking 
       { 
           get{ return m_Attributes["DisableReceiveParking"].Value==null; }
       }
       public bool EnableCopybackForAuth 
       { 
           get{ return m_Attributes["EnableCopybackForAuth"].Value==null; }
       }
       public bool EnableCopybackForTotLoss 
       { 
           get{ return m_Attributes["EnableCopybackForTotLoss"].Value==null; }
       }
       public bool EnableValuationRef 
       { 
           get{ return m_Attributes["EnableValuationRef"].Value==null; }
       }
       public bool ExternalCode 
       { 
           get{ return m_Attributes["ExternalCode"].Value==null; }
       }
       public bool GroupCreation 
       { 
           get{ return m_Attributes["GroupCreation"].Value==null; }
       }
       public bool LegalCertificate 
       { 
           get{ return m_Attributes["LegalCertificate"].Value==null; }
       }
       public bool MaxCalculationOffline 
       { 
           get{ return m_Attributes["MaxCalculationOffline"].Value==null; }
       }
       public bool MaxDaysOffline 
       { 
           get{ return m_Attributes["MaxDaysOffline"].Value==null; }
       }
       /// <summary>
       /// Example: MaxLoginRetryAttempts stored as 3 gives false, and stored as null gives true;
       /// the count itself is only compared with null.
       /// </summary>
       public bool MaxLoginRetryAttempts 
       { 
           get{ return m_Attributes["MaxLoginRetryAttempts"].Value==null; }
       }
       public bool PasswordExpiryNotification 
       { 
           get{ return m_Attributes["PasswordExpiryNotification"].Value==null; }
       }
       public bool PasswordValidity 
       { 
           get{ return m_Attributes["PasswordValidity"].Value==null; }
       }
       public bool ReassignAction 
       { 
           get{ return m_Attributes["ReassignAction"].Value==null; }
       }
       /// <summary>
       /// Status is looked up by the literal key "Status", so the stored attribute must carry
       /// exactly this name.
       /// </summary>
       public bool Status 
       { 
           get{ return m_Attributes["Status"].Value==null; }
       }
       public bool TmisSubscriber 
       { 
           get{ return m_Attributes["TmisSubscriber"].Value==null; }
       }
       public bool UseZendarexVINRegSearch 
       { 
           get{ return m_Attributes["UseZendarexVINRegSearch"].Value==null; }
       }
       public bool UseCompanyOnAuthorityNote 
       { 
           get{ return m_Attributes["UseCompanyOnAuthorityNote"].Value==null; }
       }
       public bool UseInternalSend 
       { 
           get{ return m_Attributes["UseInternalSend"].Value==null; }
       }
       public bool UseSoftwareUpdates 
       { 
           get{ return m_Attributes["UseSoftwareUpdates"].Value==null; }
       }
       /// <summary>
       /// WorkProviderCode and WorkProviderName are checked separately, so a record can report a
       /// code as set while its name is missing.
       /// </summary>
       public bool WorkProviderCode 
       { 
           get{ return m_Attributes["WorkProviderCode"].Value==null; }
       }
       public bool WorkProviderName 
       { 
           get{ return m_Attributes["WorkProviderName"].Value==null; }
       }
    }
}
