/*
 * Mirrors a ClientAppTerms record as a serializable object: identifier, body text, title, author,
 * creation date and a ValidFrom/ValidTo pair. The constructor copies the values the source does
 * not flag as null, and CopyBack writes all seven onto a target. The accessors in between only
 * read or write their fields.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class ClientAppTermsDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_BodyText;
      private System.String m_CreationBy;
      private System.DateTime m_CreationDate;
      private System.String m_Title;
      /// <summary>
      /// ValidFrom and ValidTo are stored independently. Nothing here checks that ValidFrom comes
      /// before ValidTo or that either was present in the source.
      /// </summary>
      private System.DateTime m_ValidFrom;
      private System.DateTime m_ValidTo;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from ClientAppTerms to ClientAppTermsDataObject
      /// </summary>
      public ClientAppTermsDataObject(ClientAppTerms copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         // Values the source flags as null are skipped, so a missing ValidTo stays
         // default(DateTime), 0001-01-01 00:00:00.
         if (!copyFrom.IsNull.BodyText) m_BodyText= copyFrom.BodyText;
         if (!copyFrom.IsNull.CreationBy) m_CreationBy= copyFrom.CreationBy;
         if (!copyFrom.IsNull.CreationDate) m_CreationDate= copyFrom.CreationDate;
         if (!copyFrom.IsNull.Title) m_Title= copyFrom.Title;
         if (!copyFrom.IsNull.ValidFrom) m_ValidFrom= copyFrom.ValidFrom;
         if (!copyFrom.IsNull.ValidTo) m_ValidTo= copyFrom.ValidTo;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public ClientAppTermsDataObject()
      {

      }

      /// <summary>
      /// Conversion from ClientAppTermsDataObject - back to - ClientAppTerms
      /// </summary>
      public void CopyBack(ClientAppTerms copyTo)
      {
         // All seven values are assigned, the identifier through OID, including the defaults kept
         // for values skipped in the constructor.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.BodyText= this.m_BodyText;
         copyTo.CreationBy= this.m_CreationBy;
         copyTo.CreationDate= this.m_CreationDate;
         copyTo.Title= this.m_Title;
         copyTo.ValidFrom= this.m_ValidFrom;
         copyTo.ValidTo= this.m_ValidTo;
      }

      #region accessors
      public System.String BodyText { get { return m_BodyText; } set { m_BodyText = value; } }
      public System.String CreationBy { get { return m_CreationBy; } set { m_CreationBy = value; } }
      public System.DateTime CreationDate { get { return m_CreationDate; } set { m_CreationDate = value; } }
      public System.String Title { get { return m_Title; } set { m_Title = value; } }
      public System.DateTime ValidFrom { get { return m_ValidFrom; } set { m_ValidFrom = value; } }
      public System.DateTime ValidTo { get { return m_ValidTo; } set { m_ValidTo = value; } }
      #endregion accessors
   }
}
