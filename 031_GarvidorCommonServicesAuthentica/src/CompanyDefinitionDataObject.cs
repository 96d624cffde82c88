/*
 * Holds a serializable copy of a CompanyDefinition: identifier, company code, description, three
 * integer settings and an access status. Values come in through the constructor, which skips any
 * that the source flags as null. They go out through CopyBack, which writes every one of them; the
 * accessors in between pass values through unchanged.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class CompanyDefinitionDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_CompanyCode;
      private System.String m_Description;
      /// <summary>
      /// The three int settings have no unit or range check here. Any int, including zero or a
      /// negative number, passes through in both directions.
      /// </summary>
      private int m_MaxLoginRetryAttempts;
      private int m_PasswordExpiryNotification;
      private int m_PasswordValidity;
      /// <summary>
      /// Typed as AccessStatusEnum. A source that flags Status as null leaves the enum value 0.
      /// </summary>
      private Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum m_Status;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from CompanyDefinition to CompanyDefinitionDataObject
      /// </summary>
      public CompanyDefinitionDataObject(CompanyDefinition copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.CompanyCode) m_CompanyCode= copyFrom.CompanyCode;
         if (!copyFrom.IsNull.Description) m_Description= copyFrom.Description;
         // If the source flags the retry limit as null, this field stays 0 and CopyBack later
         // writes that 0 to the target. Once stored here, a null limit and an explicit 0 cannot be
         // told apart.
         if (!copyFrom.IsNull.MaxLoginRetryAttempts) m_MaxLoginRetryAttempts= copyFrom.MaxLoginRetryAttempts;
         if (!copyFrom.IsNull.PasswordExpiryNotification) m_PasswordExpiryNotification= copyFrom.PasswordExpiryNotification;
         if (!copyFrom.IsNull.PasswordValidity) m_PasswordValidity= copyFrom.PasswordValidity;
         if (!copyFrom.IsNull.Status) m_Status= copyFrom.Status;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public CompanyDefinitionDataObject()
      {

      }

      /// <summary>
      /// Conversion from CompanyDefinitionDataObject - back to - CompanyDefinition
      /// </summary>
      public void CopyBack(CompanyDefinition copyTo)
      {
         // Every value is written without an IsNull check, the identifier through the target's OID
         // object.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.CompanyCode= this.m_CompanyCode;
         copyTo.Description= this.m_Description;
         copyTo.MaxLoginRetryAttempts= this.m_MaxLoginRetryAttempts;
         copyTo.PasswordExpiryNotification= this.m_PasswordExpiryNotification;
         copyTo.PasswordValidity= this.m_PasswordValidity;
         copyTo.Status= this.m_Status;
      }

      #region accessors
      public System.String CompanyCode { get { return m_CompanyCode; } set { m_CompanyCode = value; } }
      public System.String Description { get { return m_Description; } set { m_Description = value; } }
      /// <summary>
      /// These are plain pass-through setters: setting PasswordValidity to 90 stores exactly 90,
      /// with no rounding or bound.
      /// </summary>
      public int MaxLoginRetryAttempts { get { return m_MaxLoginRetryAttempts; } set { m_MaxLoginRetryAttempts = value; } }
      public int PasswordExpiryNotification { get { return m_PasswordExpiryNotification; } set { m_PasswordExpiryNotification = value; } }
      public int PasswordValidity { get { return m_PasswordValidity; } set { m_PasswordValidity = value; } }
      public Garvidor.Common.Services.Authentication.Entities.AccessStatusEnum Status { get { return m_Status; } set { m_Status = value; } }
      #endregion accessors
   }
}
