/*
 * Carries a permission's fields between a Permission entity and a serializable copy. The
 * constructor reads them, honouring each IsNull flag, and CopyBack writes every field back into an
 * entity, including the identifier through OID.OBID. Category, IsRequired, Position and System are
 * value types, so a field flagged null on the way in arrives here as its default and is written
 * back as that default rather than as null.
 */
namespace Garvidor.Enterprise.Entities
{
   using System;

   /// <summary>
   /// Data object for Permission class.
   /// </summary>
   [Serializable()]
   public class PermissionDataObject
   {
      private System.Guid  m_OBID = global::System.Guid.Empty;

      /// <summary>
      /// OBID getter / setter.
      /// </summary>
      public System.Guid OBID
      {
         get { return this.m_OBID; }
         set { this.m_OBID = value; }
      }




      private string m_AccessUrl;
      private Garvidor.Enterprise.Entities.PermissionCategoryEnum m_Category;
      private string m_Code;
      private string m_Description;
      private bool m_IsRequired;
      private string m_ParentCode;
      private int m_Position;
      private Garvidor.Enterprise.Entities.SystemEnum m_System;

      /// <summary>
      /// Strings flagged through IsNull stay null, and flagged value-type fields stay at their
      /// defaults, for example Position at 0 and IsRequired at false. A null Position read in is
      /// therefore indistinguishable from a stored 0.
      /// </summary>
      public PermissionDataObject(Permission copyFrom) 
      {
         this.m_OBID = copyFrom.OBID;
            
         if (!copyFrom.IsNull.AccessUrl ) this.m_AccessUrl  = copyFrom.AccessUrl ;
         if (!copyFrom.IsNull.Category ) this.m_Category  = copyFrom.Category ;
         if (!copyFrom.IsNull.Code ) this.m_Code  = copyFrom.Code ;
         if (!copyFrom.IsNull.Description ) this.m_Description  = copyFrom.Description ;
         if (!copyFrom.IsNull.IsRequired ) this.m_IsRequired  = copyFrom.IsRequired ;
         if (!copyFrom.IsNull.ParentCode ) this.m_ParentCode  = copyFrom.ParentCode ;
         if (!copyFrom.IsNull.Position ) this.m_Position  = copyFrom.Position ;
         if (!copyFrom.IsNull.System ) this.m_System  = copyFrom.System ;
      }

      /// <summary>
      /// Leaves strings null, value-type fields at their defaults and OBID at Guid.Empty until the
      /// setters fill them.
      /// </summary>
      public PermissionDataObject()
      {
       }

      /// <summary>
      /// Assigns all eight fields unconditionally, so an entity whose Category was null receives
      /// the enum's zero value, and one whose ParentCode was null keeps it null.
      /// </summary>
      public void CopyBack(Permission copyTo) 
      {
         copyTo.OID.OBID = this.m_OBID;
            
         copyTo.AccessUrl  = this.m_AccessUrl ;
         copyTo.Category  = this.m_Category ;
         copyTo.Code  = this.m_Code ;
         copyTo.Description  = this.m_Description ;
         copyTo.IsRequired  = this.m_IsRequired ;
         copyTo.ParentCode  = this.m_ParentCode ;
         copyTo.Position  = this.m_Position ;
         copyTo.System  = this.m_System ;
      }


		public string AccessUrl 
		{
			get { return this.m_AccessUrl; }
			set { this.m_AccessUrl = value; }
		}

		public Garvidor.Enterprise.Entities.PermissionCategoryEnum Category 
		{
			get { return this.m_Category; }
			set { this.m_Category = value; }
		}

		public string Code 
		{
			get { return this.m_Code; }
			set { this.m_Code = value; }
		}

		public string Description 
		{
			get { return this.m_Description; }
			set { this.m_Description = value; }
		}

		public bool IsRequired 
		{
			get { return this.m_IsRequired; }
			set { this.m_IsRequired = value; }
		}

		public string ParentCode 
		{
			get { return this.m_ParentCode; }
			set { this.m_ParentCode = value; }
		}

		public int Position 
		{
			get { return this.m_Position; }
			set { this.m_Position = value; }
		}

		public Garvidor.Enterprise.Entities.SystemEnum System 
		{
			get { return this.m_System; }
			set { this.m_System = value; }
		}
	}
}
