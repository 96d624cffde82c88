using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppTermsAcceptedDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.DateTime m_AcceptedDate;
      private System.String m_UserId;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientAppTermsAccepted to ClientAppTermsAcceptedDataObject
      /// </summary>
      public ClientAppTermsAcceptedDataObject(ClientAppTermsAccepted copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.AcceptedDate) m_AcceptedDate= copyFrom.AcceptedDate;
         if (!copyFrom.IsNull.UserId) m_UserId= copyFrom.UserId;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppTermsAcceptedDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppTermsAcceptedDataObject - back to - ClientAppTermsAccepted
      /// </summary>
      public void CopyBack(ClientAppTermsAccepted copyTo)
      {
         copyTo.OID.OBID=this.m_OBID;
         copyTo.AcceptedDate= this.m_AcceptedDate;
         copyTo.UserId= this.m_UserId;
      }

      #region accessors
      public System.DateTime AcceptedDate { get { return m_AcceptedDate; } set { m_AcceptedDate = value; } }
      public System.String UserId { get { return m_UserId; } set { m_UserId = value; } }
      #endregion accessors
   }
}
