/*
 * A serializable carrier for a Discussion's identifier, creation time, details text and MostRecent
 * flag. The constructor fills it from a Discussion, and CopyBack applies it back.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class DiscussionDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.DateTime m_CreatedOn;
      private System.String m_Details;
      /// <summary>
      /// MostRecent is copied as is; nothing here compares CreatedOn values or clears the flag on
      /// other instances.
      /// </summary>
      private System.Boolean m_MostRecent;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from Discussion to DiscussionDataObject
      /// </summary>
      public DiscussionDataObject(Discussion copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.CreatedOn) m_CreatedOn= copyFrom.CreatedOn;
         if (!copyFrom.IsNull.Details) m_Details= copyFrom.Details;
         // If the source flags MostRecent as null, the field stays false, so CopyBack writes
         // false, the same as an explicit false.
         if (!copyFrom.IsNull.MostRecent) m_MostRecent= copyFrom.MostRecent;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public DiscussionDataObject()
      {

      }

      /// <summary>
      /// Conversion from DiscussionDataObject - back to - Discussion
      /// </summary>
      public void CopyBack(Discussion copyTo)
      {
         // All four values are written, whatever was flagged null in the original source.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.CreatedOn= this.m_CreatedOn;
         copyTo.Details= this.m_Details;
         copyTo.MostRecent= this.m_MostRecent;
      }

      #region accessors
      public System.DateTime CreatedOn { get { return m_CreatedOn; } set { m_CreatedOn = value; } }
      public System.String Details { get { return m_Details; } set { m_Details = value; } }
      public System.Boolean MostRecent { get { return m_MostRecent; } set { m_MostRecent = value; } }
      #endregion accessors
   }
}
