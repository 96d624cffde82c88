/*
 * Wraps a CryptoKey's identifier, bucket, handle, expiration date and key bytes in a serializable
 * object. The object is filled from a CryptoKey by the constructor and written back onto one by
 * CopyBack.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class CryptoKeyDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_Bucket;
      private System.DateTime m_ExpirationDate;
      private System.String m_Handle;
      /// <summary>
      /// Holds an array reference. The constructor stores whatever array the source's Key getter
      /// returns, and both CopyBack and the Key getter hand out this same reference, so changing
      /// its bytes affects every holder of it.
      /// </summary>
      private System.Byte[] m_Key;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from CryptoKey to CryptoKeyDataObject
      /// </summary>
      public CryptoKeyDataObject(CryptoKey copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.Bucket) m_Bucket= copyFrom.Bucket;
         if (!copyFrom.IsNull.ExpirationDate) m_ExpirationDate= copyFrom.ExpirationDate;
         if (!copyFrom.IsNull.Handle) m_Handle= copyFrom.Handle;
         // If the source flags Key as null, m_Key stays null and CopyBack then assigns null to the
         // target's Key.
         if (!copyFrom.IsNull.Key) m_Key= copyFrom.Key;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public CryptoKeyDataObject()
      {

      }

      /// <summary>
      /// Conversion from CryptoKeyDataObject - back to - CryptoKey
      /// </summary>
      public void CopyBack(CryptoKey copyTo)
      {
         // Bucket, handle, expiration date and key are all assigned, so values skipped on the way
         // in arrive as null or default(DateTime).
         copyTo.OID.OBID=this.m_OBID;
         copyTo.Bucket= this.m_Bucket;
         copyTo.ExpirationDate= this.m_ExpirationDate;
         copyTo.Handle= this.m_Handle;
         copyTo.Key= this.m_Key;
      }

      #region accessors
      public System.String Bucket { get { return m_Bucket; } set { m_Bucket = value; } }
      public System.DateTime ExpirationDate { get { return m_ExpirationDate; } set { m_ExpirationDate = value; } }
      public System.String Handle { get { return m_Handle; } set { m_Handle = value; } }
      public System.Byte[] Key { get { return m_Key; } set { m_Key = value; } }
      #endregion accessors
   }
}
