/*
 * Holds one InvalidLoginAttempt in serializable form: identifier, attempt time, company code, user
 * name, password string and reason. The constructor copies the values the source does not flag as
 * null, and CopyBack writes all six to a target.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class InvalidLoginAttemptDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.DateTime m_AttemptDate;
      private System.String m_CompanyCode;
      /// <summary>
      /// Kept as the plain string the source returns and exposed unchanged by Password, so any
      /// serialization of this object includes it.
      /// </summary>
      private System.String m_Password;
      private System.String m_Reason;
      private System.String m_UserName;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from InvalidLoginAttempt to InvalidLoginAttemptDataObject
      /// </summary>
      public InvalidLoginAttemptDataObject(InvalidLoginAttempt copyFrom)
      {
         // A null copyFrom throws NullReferenceException on this first read, before any field is
         // set.
         this.m_OBID = copyFrom.OBID;
         // Skipped values keep their defaults: an AttemptDate flagged null stays 0001-01-01
         // 00:00:00, and a null Reason stays null.
         if (!copyFrom.IsNull.AttemptDate) m_AttemptDate= copyFrom.AttemptDate;
         if (!copyFrom.IsNull.CompanyCode) m_CompanyCode= copyFrom.CompanyCode;
         if (!copyFrom.IsNull.Password) m_Password= copyFrom.Password;
         if (!copyFrom.IsNull.Reason) m_Reason= copyFrom.Reason;
         if (!copyFrom.IsNull.UserName) m_UserName= copyFrom.UserName;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public InvalidLoginAttemptDataObject()
      {

      }

      /// <summary>
      /// Conversion from InvalidLoginAttemptDataObject - back to - InvalidLoginAttempt
      /// </summary>
      public void CopyBack(InvalidLoginAttempt copyTo)
      {
         // Every value is assigned to the target, the identifier through OID. Values missing from
         // the original source arrive as those defaults.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.AttemptDate= this.m_AttemptDate;
         copyTo.CompanyCode= this.m_CompanyCode;
         copyTo.Password= this.m_Password;
         copyTo.Reason= this.m_Reason;
         copyTo.UserName= this.m_UserName;
      }

      #region accessors
      public System.DateTime AttemptDate { get { return m_AttemptDate; } set { m_AttemptDate = value; } }
      public System.String CompanyCode { get { return m_CompanyCode; } set { m_CompanyCode = value; } }
      public System.String Password { get { return m_Password; } set { m_Password = value; } }
      public System.String Reason { get { return m_Reason; } set { m_Reason = value; } }
      public System.String UserName { get { return m_UserName; } set { m_UserName = value; } }
      #endregion accessors
   }
}
