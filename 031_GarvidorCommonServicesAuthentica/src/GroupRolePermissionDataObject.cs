using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class GroupRolePermissionDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from GroupRolePermission to GroupRolePermissionDataObject
      /// </summary>
      public GroupRolePermissionDataObject(GroupRolePermission copyFrom)
      {
         this.m_OBID = copyFrom.OBID;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public GroupRolePermissionDataObject()
      {

      }

      /// <summary>
      /// Conversion from GroupRolePermissionDataObject - back to - GroupRolePermission
      /// </summary>
      public void CopyBack(GroupRolePermission copyTo)
      {
         copyTo.OID.OBID=this.m_OBID;
      }

      #region accessors
      #endregion accessors
   }
}
