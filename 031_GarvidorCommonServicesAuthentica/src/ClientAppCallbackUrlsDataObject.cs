using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppCallbackUrlsDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_Callback;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientAppCallbackUrls to ClientAppCallbackUrlsDataObject
      /// </summary>
      public ClientAppCallbackUrlsDataObject(ClientAppCallbackUrls copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.Callback) m_Callback= copyFrom.Callback;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppCallbackUrlsDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppCallbackUrlsDataObject - back to - ClientAppCallbackUrls
      /// </summary>
      public void CopyBack(ClientAppCallbackUrls copyTo)
      {
         copyTo.OID.OBID=this.m_OBID;
         copyTo.Callback= this.m_Callback;
      }

      #region accessors
      public System.String Callback { get { return m_Callback; } set { m_Callback = value; } }
      #endregion accessors
   }
}
