/*
 * Transfers a CompanyLicense's identifier, application name, last changer, license count and
 * ValidFrom date in serializable form. The constructor reads these values from the source,
 * skipping any flagged null, and CopyBack writes all of them to a target.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class CompanyLicenseDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_ApplicationName;
      private System.String m_ChangedBy;
      /// <summary>
      /// The count is an int with no bound check. A value of 0 comes either from the source itself
      /// or from a LicenseCount the source flags as null.
      /// </summary>
      private int m_LicenseCount;
      private System.DateTime m_ValidFrom;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from CompanyLicense to CompanyLicenseDataObject
      /// </summary>
      public CompanyLicenseDataObject(CompanyLicense copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.ApplicationName) m_ApplicationName= copyFrom.ApplicationName;
         if (!copyFrom.IsNull.ChangedBy) m_ChangedBy= copyFrom.ChangedBy;
         if (!copyFrom.IsNull.LicenseCount) m_LicenseCount= copyFrom.LicenseCount;
         // If the source flags ValidFrom as null, it stays default(DateTime) and is later written
         // back as 0001-01-01 00:00:00.
         if (!copyFrom.IsNull.ValidFrom) m_ValidFrom= copyFrom.ValidFrom;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public CompanyLicenseDataObject()
      {

      }

      /// <summary>
      /// Conversion from CompanyLicenseDataObject - back to - CompanyLicense
      /// </summary>
      public void CopyBack(CompanyLicense copyTo)
      {
         // All five values are written without IsNull checks, the identifier through OID.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.ApplicationName= this.m_ApplicationName;
         copyTo.ChangedBy= this.m_ChangedBy;
         copyTo.LicenseCount= this.m_LicenseCount;
         copyTo.ValidFrom= this.m_ValidFrom;
      }

      #region accessors
      public System.String ApplicationName { get { return m_ApplicationName; } set { m_ApplicationName = value; } }
      public System.String ChangedBy { get { return m_ChangedBy; } set { m_ChangedBy = value; } }
      public int LicenseCount { get { return m_LicenseCount; } set { m_LicenseCount = value; } }
      /// <summary>
      /// The setters store any value unchanged, for example a negative LicenseCount, and the entity
      /// sees it only after CopyBack.
      /// </summary>
      public System.DateTime ValidFrom { get { return m_ValidFrom; } set { m_ValidFrom = value; } }
      #endregion accessors
   }
}
