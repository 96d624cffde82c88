using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppScopeDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientAppScope to ClientAppScopeDataObject
      /// </summary>
      public ClientAppScopeDataObject(ClientAppScope copyFrom)
      {
         this.m_OBID = copyFrom.OBID;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppScopeDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppScopeDataObject - back to - ClientAppScope
      /// </summary>
      public void CopyBack(ClientAppScope copyTo)
      {
         copyTo.OID.OBID=this.m_OBID;
      }

      #region accessors
      #endregion accessors
   }
}
