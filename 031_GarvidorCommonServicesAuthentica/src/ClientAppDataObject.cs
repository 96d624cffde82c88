/*
 * Holds a serializable snapshot of a ClientApp's eighteen stored values: identifier, owner
 * company, audit names and dates, callback and logout URIs, contact details, secret, flags and
 * status. A ClientApp passed to the constructor fills the snapshot, the public setters may adjust
 * it, and CopyBack pushes every value onto a target ClientApp. No value is checked or transformed
 * along the way; each accessor only reads or writes its backing field.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppDataObject
   {
      #region local copy of object data
      /// <summary>
      /// Stays Guid.Empty until the constructor or the OBID setter assigns it, so an instance made
      /// with the parameterless constructor carries an empty identifier.
      /// </summary>
      private System.Guid m_OBID = System.Guid.Empty;
      private System.Boolean m_SsoEnabled;
      private System.String m_CompanyCode;
      private System.String m_CreationBy;
      private System.DateTime m_CreationDate;
      private System.String m_DefaultCallback;
      /// <summary>
      /// If the source flags DefaultFilterId as null, this remains Guid.Empty, and CopyBack then
      /// writes Guid.Empty to the target.
      /// </summary>
      private System.Guid m_DefaultFilterId;
      private System.String m_Description;
      private System.String m_Email;
      private System.String m_Firstname;
      private System.Boolean m_IsInternal;
      private System.String m_Lastname;
      private System.DateTime m_LastUpdatedDate;
      private System.String m_Name;
      private System.String m_PostLogoutRedirectUri;
      /// <summary>
      /// Stored as the plain string received from ClientApp.Secret and returned unchanged by its
      /// accessor, so serializing this object includes it.
      /// </summary>
      private System.String m_Secret;
      /// <summary>
      /// If the source flags Status as null, this keeps the enum's default, the value 0.
      /// </summary>
      private Garvidor.Common.Services.Authentication.Entities.ClientAppStatusEnum m_Status;
      private System.String m_UpdatedBy;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientApp to ClientAppDataObject
      /// </summary>
      public ClientAppDataObject(ClientApp copyFrom)
      {
         // OBID is copied even when the source flags other values as null. A null copyFrom throws
         // NullReferenceException here, before any field is set.
         this.m_OBID = copyFrom.OBID;
         // Each line below copies a value only when the source's IsNull flag for it is false.
         // Otherwise the field keeps its type default, for example null for CompanyCode, false for
         // IsInternal and SsoEnabled, and 0001-01-01 for CreationDate.
         if (!copyFrom.IsNull.CompanyCode) m_CompanyCode= copyFrom.CompanyCode;
         if (!copyFrom.IsNull.CreationBy) m_CreationBy= copyFrom.CreationBy;
         if (!copyFrom.IsNull.CreationDate) m_CreationDate= copyFrom.CreationDate;
         if (!copyFrom.IsNull.DefaultCallback) m_DefaultCallback= copyFrom.DefaultCallback;
         if (!copyFrom.IsNull.DefaultFilterId) m_DefaultFilterId= copyFrom.DefaultFilterId;
         if (!copyFrom.IsNull.Description) m_Description= copyFrom.Description;
         if (!copyFrom.IsNull.Email) m_Email= copyFrom.Email;
         if (!copyFrom.IsNull.Firstname) m_Firstname= copyFrom.Firstname;
         if (!copyFrom.IsNull.IsInternal) m_IsInternal= copyFrom.IsInternal;
         if (!copyFrom.IsNull.Lastname) m_Lastname= copyFrom.Lastname;
         if (!copyFrom.IsNull.LastUpdatedDate) m_LastUpdatedDate= copyFrom.LastUpdatedDate;
         if (!copyFrom.IsNull.Name) m_Name= copyFrom.Name;
         if (!copyFrom.IsNull.PostLogoutRedirectUri) m_PostLogoutRedirectUri= copyFrom.PostLogoutRedirectUri;
         if (!copyFrom.IsNull.Secret) m_Secret= copyFrom.Secret;
         if (!copyFrom.IsNull.SsoEnabled) m_SsoEnabled= copyFrom.SsoEnabled;
         if (!copyFrom.IsNull.Status) m_Status= copyFrom.Status;
         if (!copyFrom.IsNull.UpdatedBy) m_UpdatedBy= copyFrom.UpdatedBy;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppDataObject - back to - ClientApp
      /// </summary>
      public void CopyBack(ClientApp copyTo)
      {
         // The identifier is written through the target's OID object, while the constructor reads
         // it from the OBID property.
         copyTo.OID.OBID=this.m_OBID;
         // No IsNull check is made here: all seventeen remaining values are assigned. A source
         // whose Email was flagged null therefore yields a target whose Email is set to null
         // rather than left as it was.
         copyTo.CompanyCode= this.m_CompanyCode;
         copyTo.CreationBy= this.m_CreationBy;
         copyTo.CreationDate= this.m_CreationDate;
         copyTo.DefaultCallback= this.m_DefaultCallback;
         copyTo.DefaultFilterId= this.m_DefaultFilterId;
         copyTo.Description= this.m_Description;
         copyTo.Email= this.m_Email;
         copyTo.Firstname= this.m_Firstname;
         copyTo.IsInternal= this.m_IsInternal;
         copyTo.Lastname= this.m_Lastname;
         copyTo.LastUpdatedDate= this.m_LastUpdatedDate;
         copyTo.Name= this.m_Name;
         copyTo.PostLogoutRedirectUri= this.m_PostLogoutRedirectUri;
         copyTo.Secret= this.m_Secret;
         copyTo.SsoEnabled= this.m_SsoEnabled;
         copyTo.Status= this.m_Status;
         copyTo.UpdatedBy= this.m_UpdatedBy;
      }

      #region accessors
      /// <summary>
      /// None of the accessors below validates its value. Setting Status or Email here changes only
      /// this object until CopyBack is called.
      /// </summary>
      public System.String CompanyCode { get { return m_CompanyCode; } set { m_CompanyCode = value; } }
      public System.String CreationBy { get { return m_CreationBy; } set { m_CreationBy = value; } }
      public System.DateTime CreationDate { get { return m_CreationDate; } set { m_CreationDate = value; } }
      public System.String DefaultCallback { get { return m_DefaultCallback; } set { m_DefaultCallback = value; } }
      public System.Guid DefaultFilterId { get { return m_DefaultFilterId; } set { m_DefaultFilterId = value; } }
      public System.String Description { get { return m_Description; } set { m_Description = value; } }
      public System.String Email { get { return m_Email; } set { m_Email = value; } }
      public System.String Firstname { get { return m_Firstname; } set { m_Firstname = value; } }
      public System.Boolean IsInternal { get { return m_IsInternal; } set { m_IsInternal = value; } }
      public System.String Lastname { get { return m_Lastname; } set { m_Lastname = value; } }
      public System.DateTime LastUpdatedDate { get { return m_LastUpdatedDate; } set { m_LastUpdatedDate = value; } }
      public System.String Name { get { return m_Name; } set { m_Name = value; } }
      public System.String PostLogoutRedirectUri { get { return m_PostLogoutRedirectUri; } set { m_PostLogoutRedirectUri = value; } }
      public System.String Secret { get { return m_Secret; } set { m_Secret = value; } }
      public System.Boolean SsoEnabled { get { return m_SsoEnabled; } set { m_SsoEnabled = value; } }
      public Garvidor.Common.Services.Authentication.Entities.ClientAppStatusEnum Status { get { return m_Status; } set { m_Status = value; } }
      public System.String UpdatedBy { get { return m_UpdatedBy; } set { m_UpdatedBy = value; } }
      #endregion accessors
   }
}
