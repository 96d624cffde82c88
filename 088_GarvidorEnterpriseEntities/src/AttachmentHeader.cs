/*
 * A persistent attachment record whose scalar values live in the inherited Attributes collection
 * and whose related entities are reached through the Associated collection. The constructor
 * registers attribute names, sizes and types, then wraps the same collection in an IsNull object
 * that reports which attributes are unset. Every typed property is a thin cast over one Attributes
 * or Associated entry keyed by name. Duplicate reads the IsNull flags to build a detached copy,
 * and DisplaySize formats DataSize through GetSize.
 */
using System;
using Garvidor.Common.BaseEntities;   

namespace Garvidor.Enterprise.Entities
{     
	[Serializable()] 
	[PersistenceInfo("OBID", "ATTACH")]	 
	[AssociationAttribute("AttachmentOwner", "AttachmentOwner", 0, Garvidor.Common.BaseEntities.AggregationType.Standard, true)]//0
	[AssociationAttribute("AttachmentHeader", "Assessment", 1, Garvidor.Common.BaseEntities.AggregationType.Standard, false)] //Parent//1
	[AssociationAttribute("MimeType", "MimeType", 1, Garvidor.Common.BaseEntities.AggregationType.Component, true)]//2
	[AssociationAttribute("AeeSessionHistory", "AeeSessionHistory", 1, Garvidor.Common.BaseEntities.AggregationType.Component, true)]//3
	[AssociationAttribute("AttachmentContent", "AttachmentContent", 1, Garvidor.Common.BaseEntities.AggregationType.Standard, true)]//4
	[AssociationAttribute("AttachmentType", "AttachmentType", 1, Garvidor.Common.BaseEntities.AggregationType.Component, true)]//5
	public class AttachmentHeader: DocumentEntity
	{
        /// <summary>
        /// These are the names of five of the six declared associations; the association whose role
        /// is AttachmentHeader has no constant here.
        /// </summary>
        public static class Association
        {
            public const string AttachmentOwner = "AttachmentOwner";
            public const string MimeType = "MimeType";
            public const string AeeSessionHistory = "AeeSessionHistory";
            public const string AttachmentContent = "AttachmentContent";
            public const string AttachmentType = "AttachmentType";

        }//End Association class

        /// <summary>
        /// These are the attribute keys, and each must match exactly the name registered in
        /// InitialiseAttributes and used by the property accessors.
        /// </summary>
        public static class Attribute
		{
			public const string Comments = "Comments";
			public const string CreationDate = "CreationDate";
			public const string DataSize = "DataSize";
			public const string DeletionDate = "DeletionDate";
			public const string IsHeld = "IsHeld";
			public const string IsSystemAttachment = "IsSystemAttachment";
			public const string OriginalFilename = "OriginalFilename";
			public const string Private = "Private";
			public const string SequenceNumber = "SequenceNumber";
			public const string SpecAttachmentType = "SpecAttachmentType";
			public const string SystemOwner = "SystemOwner";
			public const string UploadType = "UploadType";

		}//End Attribute class 

		/// <summary>
		/// This is the null-tracking view over Attributes, created in the constructor once all
		/// attributes are registered.
		/// </summary>
		private AttachmentHeaderIsNull m_IsNull;

        /// <summary>
        /// Builds a new header that carries this one's non-null attributes. It gets a fresh
        /// AttachmentContent holding the source content's CreationDate and Data, and the same
        /// AeeSessionHistory, AttachmentType and MimeType targets by key. DeletionDate and
        /// SystemOwner are not copied, and the copy is not attached to any owner or Assessment.
        /// </summary>
        public AttachmentHeader Duplicate()
        {
            AttachmentHeader attachment = new AttachmentHeader();
            if (!IsNull.Comments) attachment.Comments = Comments;
            // A missing creation date becomes the current UTC time, so the copy always has one.
            attachment.CreationDate = (IsNull.CreationDate) ? DateTime.UtcNow : CreationDate;
            if (!IsNull.DataSize) attachment.DataSize = DataSize;        
            if (!IsNull.IsHeld) attachment.IsHeld = IsHeld;
            if (!IsNull.IsSystemAttachment) attachment.IsSystemAttachment = IsSystemAttachment;
            if (!IsNull.OriginalFilename) attachment.OriginalFilename = OriginalFilename;
            if (!IsNull.Private) attachment.Private = Private;
            if (!IsNull.SequenceNumber) attachment.SequenceNumber = SequenceNumber;
            if (!IsNull.UploadType) attachment.UploadType = UploadType;
            if (!IsNull.SpecAttachmentType) attachment.SpecAttachmentType = SpecAttachmentType;
            if (AttachmentContent != null)
            {
                // AttachmentContent has no setter, so the copy's content entity is created through
                // AddAssociated and then filled in.
                AttachmentContent attachmentContent = (attachment.AddAssociated("AttachmentContent")) as AttachmentContent;
                attachmentContent.CreationDate = AttachmentContent.CreationDate;
                attachmentContent.Data = AttachmentContent.Data;
            }
            // Each key is rebuilt as a new OID from the source OBID, so both headers point at the
            // same related records without sharing an OID instance.
            attachment.Associated["AeeSessionHistory"].AssociationKey = new OID(Associated["AeeSessionHistory"].AssociationKey.OBID);
            attachment.Associated["AttachmentType"].AssociationKey = new OID(Associated["AttachmentType"].AssociationKey.OBID);
            attachment.Associated["MimeType"].AssociationKey = new OID(Associated["MimeType"].AssociationKey.OBID);
            return attachment;
        }

        public String DisplaySize
        {            
            get
            {
                return GetSize(DataSize);
            }
        }

        /// <summary>
        /// Scales the size by powers of 1024 and prints one decimal place with current-culture
        /// separators. For example, 500 gives "500 B", 1536 gives "1.5 KB", and 2500000 gives
        /// 2.384..., shown as "2.4 MB". Exactly 1048576 falls into the MB branch as "1.0 MB".
        /// Because DataSize is Int32, the GB branch never goes much above 2.0 GB.
        /// </summary>
        private String GetSize(long p)
    {
        string returnStr="";
        if (p < 1024)
        {
            returnStr = p.ToString() + " B";
        }
        else if (p < 1048576)
        {
            returnStr = (((double)p / 1024)).ToString("#,###.0") + " KB";
        }
        else if (p < 1073741824)
        {
            returnStr = (((double)p / 1048576)).ToString("#,###.0") + " MB";
        }
        else
        {
            returnStr = (((double)p / (double)1073741824)).ToString("#,###.0") + " GB";
        }
        return returnStr;

    }// GetSize
    public AttachmentHeaderIsNull IsNull
		{
			get{return	m_IsNull;}
		}

		/// <summary>
		/// Registers every attribute before any property is read; the size argument is non-zero
		/// only for String attributes.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Comments", 1024, typeof(String));
			AddAttributeInfo("CreationDate", 0, typeof(DateTime));
			AddAttributeInfo("DataSize", 0, typeof(Int32));
			AddAttributeInfo("DeletionDate", 0, typeof(DateTime));
			AddAttributeInfo("IsHeld", 0, typeof(Boolean));
			AddAttributeInfo("IsSystemAttachment", 0, typeof(Boolean));
			AddAttributeInfo("OriginalFilename", 512, typeof(String));
			AddAttributeInfo("Private", 0, typeof(Boolean));
			AddAttributeInfo("SequenceNumber", 0, typeof(Int32));
			AddAttributeInfo("SpecAttachmentType", 100, typeof(String));
			AddAttributeInfo("SystemOwner", 0, typeof(SystemEnum));
			AddAttributeInfo("UploadType", 0, typeof(ImageTypeEnum));
		}//End of InitialiseAttributes method

		/// <summary>
		/// InitialiseAttributes must run before AttachmentHeaderIsNull is built, because that
		/// wrapper is handed the populated Attributes collection.
		/// </summary>
		public AttachmentHeader()
		{			
			InitialiseAttributes();
			m_IsNull = new AttachmentHeaderIsNull(Attributes);	
		}

		public String Comments
		{
			get{return Attributes["Comments"].Value as String;}
			set{Attributes["Comments"].Value = value;}
		}

		public DateTime CreationDate
		{
			// Value-type getters cast the stored object directly, while string getters use as,
			// which yields null for a non-string value.
			get{return (DateTime)Attributes["CreationDate"].Value;}
			set{Attributes["CreationDate"].Value = value;}
		}
        
		public Int32 DataSize
		{
			get{return (Int32)Attributes["DataSize"].Value;}
			set{Attributes["DataSize"].Value = value;}
		}

		public DateTime DeletionDate
		{
			get{return (DateTime)Attributes["DeletionDate"].Value;}
			set{Attributes["DeletionDate"].Value = value;}
		}

		public Boolean IsHeld
		{
			get{return (Boolean)Attributes["IsHeld"].Value;}
			set{Attributes["IsHeld"].Value = value;}
		}

		public Boolean IsSystemAttachment
		{
			get{return (Boolean)Attributes["IsSystemAttachment"].Value;}
			set{Attributes["IsSystemAttachment"].Value = value;}
		}

		public String OriginalFilename
		{
            get { return Attributes["OriginalFilename"].Value as String; }
            set { Attributes["OriginalFilename"].Value = value; }
		}

		public Boolean Private
		{
			get{return (Boolean)Attributes["Private"].Value;}
			set{Attributes["Private"].Value = value;}
		}

		public Int32 SequenceNumber
		{
			get{return (Int32)Attributes["SequenceNumber"].Value;}
			set{Attributes["SequenceNumber"].Value = value;}
		}

		public String SpecAttachmentType
		{
			get{return Attributes["SpecAttachmentType"].Value as String;}
			set{Attributes["SpecAttachmentType"].Value = value;}
		}

		public SystemEnum SystemOwner
		{
			get{return (SystemEnum)Attributes["SystemOwner"].Value;}
			set{Attributes["SystemOwner"].Value = value;}
		}

		public ImageTypeEnum UploadType
		{
			get{return (ImageTypeEnum)Attributes["UploadType"].Value;}
			set{Attributes["UploadType"].Value = value;}
		}

		

		
		/// <summary>
		/// This is a multi-valued association, exposed as a list with no setter.
		/// </summary>
		public EntityList<AttachmentOwner> AttachmentOwner 
		{
			get{return (EntityList<AttachmentOwner>) Associated["AttachmentOwner"].AsList;}
		}


		public MimeType MimeType 
		{
			get
			{
				return (MimeType)Associated["MimeType"].AsObject;
			}
			set
			{
				// Reading uses AsObject, while writing goes through Replace on the association's
				// underlying list.
				Associated["MimeType"].AsList.Replace(value);
			}
		}


		public AeeSessionHistory AeeSessionHistory 
		{
			get
			{
				return (AeeSessionHistory)Associated["AeeSessionHistory"].AsObject;
			}
			set
			{
				Associated["AeeSessionHistory"].AsList.Replace(value);
			}
		}


		/// <summary>
		/// The property is read-only, and the only way shown to populate it is AddAssociated, as
		/// Duplicate does.
		/// </summary>
		public AttachmentContent AttachmentContent 
		{
			get{return (AttachmentContent)Associated["AttachmentContent"].AsObject;}
		}


		public AttachmentType AttachmentType 
		{
			get
			{
				return (AttachmentType)Associated["AttachmentType"].AsObject;
			}
			set
			{
				Associated["AttachmentType"].AsList.Replace(value);
			}
		}

    }//End of class AttachmentHeader 
}//End of namespace Garvidor.Enterprise.Entities
