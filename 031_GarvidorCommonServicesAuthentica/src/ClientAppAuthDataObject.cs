/*
 * Carries a ClientAppAuth record's identifier, expiration and issue dates and user id in a
 * serializable form. The constructor reads these values from a ClientAppAuth, and CopyBack writes
 * them onto another one. Between those two calls the values can be read or changed through the
 * plain accessors.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppAuthDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.DateTime m_ExpirationDate;
      private System.DateTime m_IssueDate;
      private System.String m_UserId;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientAppAuth to ClientAppAuthDataObject
      /// </summary>
      public ClientAppAuthDataObject(ClientAppAuth copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         // When a value's IsNull flag is set, the value is skipped and the field keeps its
         // default: default(DateTime), 0001-01-01 00:00:00, for the two dates and null for UserId.
         if (!copyFrom.IsNull.ExpirationDate) m_ExpirationDate= copyFrom.ExpirationDate;
         if (!copyFrom.IsNull.IssueDate) m_IssueDate= copyFrom.IssueDate;
         if (!copyFrom.IsNull.UserId) m_UserId= copyFrom.UserId;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppAuthDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppAuthDataObject - back to - ClientAppAuth
      /// </summary>
      public void CopyBack(ClientAppAuth copyTo)
      {
         // No IsNull check is made here, so a date skipped on the way in is assigned to the target
         // as default(DateTime). The identifier is written through OID, while the constructor
         // reads it from the OBID property.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.ExpirationDate= this.m_ExpirationDate;
         copyTo.IssueDate= this.m_IssueDate;
         copyTo.UserId= this.m_UserId;
      }

      #region accessors
      public System.DateTime ExpirationDate { get { return m_ExpirationDate; } set { m_ExpirationDate = value; } }
      public System.DateTime IssueDate { get { return m_IssueDate; } set { m_IssueDate = value; } }
      public System.String UserId { get { return m_UserId; } set { m_UserId = value; } }
      #endregion accessors
   }
}
