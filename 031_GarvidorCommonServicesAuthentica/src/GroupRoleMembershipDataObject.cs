using System;

namespace Garvidor.Common.Services.Authentication.Entities
{
   [System.Serializable]
   public class GroupRoleMembershipDataObject
   {
      #region local copy of object data
      private System.Guid m_OBID = System.Guid.Empty;

      public Guid OBID { get {return m_OBID;} set {m_OBID=value;} }
      #endregion local copy of object data


      /// <summary>
      /// Conversion from GroupRoleMembership to GroupRoleMembershipDataObject
      /// </summary>
      public GroupRoleMembershipDataObject(GroupRoleMembership copyFrom)
      {
         this.m_OBID = copyFrom.OBID;

      }

      /// <summary>
      /// Constructor for serialization/deserialization
      /// Do not use directly, use only internally by object to handle (de)serialization
      /// </summary>
      public GroupRoleMembershipDataObject()
      {

      }

      /// <summary>
      /// Conversion from GroupRoleMembershipDataObject - back to - GroupRoleMembership
      /// </summary>
      public void CopyBack(GroupRoleMembership copyTo)
      {
         copyTo.OID.OBID=this.m_OBID;
      }

      #region accessors
      #endregion accessors
   }
}
