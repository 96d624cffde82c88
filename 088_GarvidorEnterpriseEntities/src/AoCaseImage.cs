/*
 * Holds one image for an assessment case in the name-keyed Attributes collection. It stores the
 * full bytes, a separate thumbnail, the file name, the dimensions, a size, a creation time, a
 * SendAuction flag and a Guid in ZendarexImage_FK. Associated links the image to its assessment and
 * its uploading business role. A further AssociationAttribute with 0 and false names
 * AoCaseComments, which declares the matching AoCaseImage link. The constructor registers all nine
 * entries before building IsNull over them, and each property reads and writes by those key
 * strings.
 */
namespace Garvidor.Enterprise.Entities

{
    #region Using Directives

    using System;
    using System.Xml.XPath;

    using Garvidor.Common.BaseEntities;
    using Garvidor.Common.BaseContracts;

    #endregion

    /// <summary>
    /// Represents the AoCaseImage.
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "CASIMG", "AlneTia")]
    [AssociationAttribute("AoAssessment", "AoAssessment", 1, AggregationType.Composition, true)]
    [AssociationAttribute("UploadedBy", "AeeBusRole", 1, AggregationType.Composition, true)]
    [AssociationAttribute("AoCaseImage", "AoCaseComments", 0, AggregationType.Composition, false)]
    public class AoCaseImage : DocumentEntity
    {
        private AoCaseImageIsNull m_IsNull;
        #region Public properties

        /// <summary>
        /// Gets an object that allows to check if particular property is null.
        /// </summary>
        public AoCaseImageIsNull IsNull
        {
            get
            {
                return this.m_IsNull;
            }
        }
        private void InitialiseAttributes()
        {
            // Only FileName gets a nonzero second argument; the byte arrays, numbers, flag and
            // Guid all pass 0.
            this.AddAttributeInfo("ZendarexImage_FK", 0, typeof(Guid));
            this.AddAttributeInfo("Content", 0, typeof(Byte[]));
            this.AddAttributeInfo("CreationDate", 0, typeof(DateTime));
            this.AddAttributeInfo("FileName", 255, typeof(String));
            this.AddAttributeInfo("ImageHeight", 0, typeof(Int32));
            this.AddAttributeInfo("ImageSize", 0, typeof(Int32));
            this.AddAttributeInfo("ImageWidth", 0, typeof(Int32));
            this.AddAttributeInfo("SendAuction", 0, typeof(Boolean));
            this.AddAttributeInfo("Thumbnail", 0, typeof(Byte[]));
        }

        public AoCaseImage()
        {
            InitialiseAttributes();

            // Runs after all nine entries exist, so the helper shares the complete collection.
            this.m_IsNull = new AoCaseImageIsNull(this.Attributes);
        }

        /// <summary>
        /// Unboxed directly, so a null stored value throws instead of returning Guid.Empty.
        /// </summary>
        public Guid ZendarexImage_FK
        {
            get
            {
                return (Guid)this.Attributes["ZendarexImage_FK"].Value;
            }
            set
            {
                this.Attributes["ZendarexImage_FK"].Value = value;
            }
        }
        /// <summary>
        /// Content and Thumbnail are independent entries. Nothing here derives the thumbnail from
        /// Content or checks that both are set.
        /// </summary>
        public Byte[] Content
        {
            get
            {
                return this.Attributes["Content"].Value as Byte[];
            }
            set
            {
                this.Attributes["Content"].Value = value;
            }
        }
        public DateTime CreationDate
        {
            get
            {
                return (DateTime)this.Attributes["CreationDate"].Value;
            }
            set
            {
                this.Attributes["CreationDate"].Value = value;
            }
        }
        public String FileName
        {
            get
            {
                return this.Attributes["FileName"].Value as String;
            }
            set
            {
                this.Attributes["FileName"].Value = value;
            }
        }
        /// <summary>
        /// ImageHeight, ImageSize and ImageWidth are stored separately and are not computed from
        /// Content. Setting Content to a new array leaves all three unchanged: a recorded 800 by
        /// 600 stays after a smaller image is swapped in.
        /// </summary>
        public Int32 ImageHeight
        {
            get
            {
                return (Int32)this.Attributes["ImageHeight"].Value;
            }
            set
            {
                this.Attributes["ImageHeight"].Value = value;
            }
        }
        public Int32 ImageSize
        {
            get
            {
                return (Int32)this.Attributes["ImageSize"].Value;
            }
            set
            {
                this.Attributes["ImageSize"].Value = value;
            }
        }
        public Int32 ImageWidth
        {
            get
            {
                return (Int32)this.Attributes["ImageWidth"].Value;
            }
            set
            {
                this.Attributes["ImageWidth"].Value = value;
            }
        }
        /// <summary>
        /// A per-image flag, separate from AcceptSendAuction on the auction entities. A null stored
        /// value makes this unbox throw.
        /// </summary>
        public Boolean SendAuction
        {
            get
            {
                return (Boolean)this.Attributes["SendAuction"].Value;
            }
            set
            {
                this.Attributes["SendAuction"].Value = value;
            }
        }
        public Byte[] Thumbnail
        {
            get
            {
                return this.Attributes["Thumbnail"].Value as Byte[];
            }
            set
            {
                this.Attributes["Thumbnail"].Value = value;
            }
        }
        public AoAssessment AoAssessment
        {
            get
            {
                return (AoAssessment)this.Associated["AoAssessment"].AsObject;
            }
            set
            {
                this.Associated["AoAssessment"].AsList.Replace(value);
            }
        }
        /// <summary>
        /// The getter casts AsObject to AeeBusRole and throws on another type. The setter replaces
        /// the list contents with value, as AoAssessment above does.
        /// </summary>
        public AeeBusRole UploadedBy
        {
            get
            {
                return (AeeBusRole)this.Associated["UploadedBy"].AsObject;
            }
            set
            {
                this.Associated["UploadedBy"].AsList.Replace(value);
            }
        }
        #endregion
    #region Public members
        /// <summary>
        /// The AoCaseComments link has no constant here, just as it has no property.
        /// </summary>
        public static class Association
    {
            public const String AoAssessment = "AoAssessment";
            public const String UploadedBy = "UploadedBy";
    }
        /// <summary>
        /// The keys must equal the literals in InitialiseAttributes and in the properties;
        /// ZendarexImage_FK keeps its spelling.
        /// </summary>
        public static class Attribute
    {
            public const String ZendarexImage_FK = "ZendarexImage_FK";
            public const String Content = "Content";
            public const String CreationDate = "CreationDate";
            public const String FileName = "FileName";
            public const String ImageHeight = "ImageHeight";
            public const String ImageSize = "ImageSize";
            public const String ImageWidth = "ImageWidth";
            public const String SendAuction = "SendAuction";
            public const String Thumbnail = "Thumbnail";
    }
        #endregion
    }
}
