/*
 * A serializable snapshot of a GroupDefinition: identifier, application name, company code, name,
 * parent group id and type string. The constructor copies the values the source does not flag as
 * null. CopyBack writes all six values onto a target, and the accessors expose each one directly.
 */
using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class GroupDefinitionDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;
      private System.String m_ApplicationName;
      private System.String m_CompanyCode;
      private System.String m_Name;
      /// <summary>
      /// The parent link is held only as a Guid. No parent object is loaded, and neither cycles nor
      /// unknown ids are checked here.
      /// </summary>
      private System.Guid m_ParentGroupId;
      private System.String m_Type;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from GroupDefinition to GroupDefinitionDataObject
      /// </summary>
      public GroupDefinitionDataObject(GroupDefinition copyFrom)
      {
         this.m_OBID = copyFrom.OBID;
         if (!copyFrom.IsNull.ApplicationName) m_ApplicationName= copyFrom.ApplicationName;
         if (!copyFrom.IsNull.CompanyCode) m_CompanyCode= copyFrom.CompanyCode;
         if (!copyFrom.IsNull.Name) m_Name= copyFrom.Name;
         // If the source has no ParentGroupId, this stays Guid.Empty, and CopyBack then writes
         // Guid.Empty as the target's ParentGroupId.
         if (!copyFrom.IsNull.ParentGroupId) m_ParentGroupId= copyFrom.ParentGroupId;
         if (!copyFrom.IsNull.Type) m_Type= copyFrom.Type;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public GroupDefinitionDataObject()
      {

      }

      /// <summary>
      /// Conversion from GroupDefinitionDataObject - back to - GroupDefinition
      /// </summary>
      public void CopyBack(GroupDefinition copyTo)
      {
         // No IsNull check is made; each value, including defaults kept for skipped ones, is
         // assigned to the target.
         copyTo.OID.OBID=this.m_OBID;
         copyTo.ApplicationName= this.m_ApplicationName;
         copyTo.CompanyCode= this.m_CompanyCode;
         copyTo.Name= this.m_Name;
         copyTo.ParentGroupId= this.m_ParentGroupId;
         copyTo.Type= this.m_Type;
      }

      #region accessors
      public System.String ApplicationName { get { return m_ApplicationName; } set { m_ApplicationName = value; } }
      public System.String CompanyCode { get { return m_CompanyCode; } set { m_CompanyCode = value; } }
      public System.String Name { get { return m_Name; } set { m_Name = value; } }
      public System.Guid ParentGroupId { get { return m_ParentGroupId; } set { m_ParentGroupId = value; } }
      /// <summary>
      /// Type is free text; no set of allowed values is enforced.
      /// </summary>
      public System.String Type { get { return m_Type; } set { m_Type = value; } }
      #endregion accessors
   }
}
