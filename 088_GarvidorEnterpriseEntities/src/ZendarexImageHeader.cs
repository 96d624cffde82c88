/*
 * Holds the persisted record for one stored vehicle image. Each scalar field lives in the base
 * class's Attributes collection under a string key, and each link lives in the Associated
 * collection. The constructor registers every attribute with a size and a CLR type, then builds
 * the IsNull helper over that same collection, and that order must be kept. The typed properties
 * are thin views over those collections: string fields are read with as, value types with a direct
 * cast, single links through AsObject and a Replace on the list view, and the owner list through
 * AsList. Keys come from the nested Attribute and Association classes, which registration and the
 * accessors share.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///Placeholder of an image containing an electronic representation of the vehicle.
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "AIMHED")]
    [AssociationAttribute("EventType", 
                          "EventType", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("ZendarexImageOwner", 
                          "ZendarexImageOwner", 
                          (int)AggregationUpperLimit.Many, 
                          AggregationType.None, 
                          true)]
    [AssociationAttribute("ZendarexImageHeader", 
                          "Assessment", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    [AssociationAttribute("ImageSubType", 
                          "ImageSubType", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("ZendarexImageHeader", 
                          "ImageHistory", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          false)]
    [AssociationAttribute("ImageTypeCustom", 
                          "ImageTypeCustom", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("AeeBusRole", 
                          "AeeBusRole", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    [AssociationAttribute("ZendarexImageContent", 
                          "ZendarexImageContent", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          true)]
    [AssociationAttribute("AeeSessionHistory", 
                          "AeeSessionHistory", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.Aggregation, 
                          true)]
    public class ZendarexImageHeader : DocumentEntity
    {
        // Assigned only in the constructor, and IsNull has no setter, so callers always get the
        // helper that was built over this entity's own Attributes collection.
        private ZendarexImageHeaderIsNull m_IsNull;
        public ZendarexImageHeaderIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        // Registers the twelve scalar fields, each keyed by an Attribute constant with a size and
        // a CLR type. Only the three string fields pass a nonzero size (Comments 1024, FileName
        // 100, URL 255); the dates, the enums, the flags and the integers pass 0. The type given
        // here and the cast in the matching getter name the same type, so keep them in step when
        // changing either one.
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Comments, 1024, typeof(System.String));
            AddAttributeInfo(Attribute.CreatedDate, 0, typeof(System.DateTime));
            AddAttributeInfo(Attribute.DeletedDate, 0, typeof(System.DateTime));
            AddAttributeInfo(Attribute.DisplayOrder, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.FileName, 100, typeof(System.String));
            AddAttributeInfo(Attribute.ImageType, 0, typeof(Garvidor.Enterprise.Entities.ImageTypeEnum));
            // The three flags are registered as non-nullable Boolean, and their getters unbox
            // straight to bool.
            AddAttributeInfo(Attribute.IsDownloaded, 0, typeof(System.Boolean));
            AddAttributeInfo(Attribute.IsHeld, 0, typeof(System.Boolean));
            AddAttributeInfo(Attribute.IsSignature, 0, typeof(System.Boolean));
            AddAttributeInfo(Attribute.SequenceNumber, 0, typeof(System.Int32));
            AddAttributeInfo(Attribute.SystemOwner, 0, typeof(Garvidor.Enterprise.Entities.SystemEnum));
            AddAttributeInfo(Attribute.URL, 255, typeof(System.String));
        }

        // InitialiseAttributes must run before the IsNull helper is constructed, so that the
        // helper receives a collection that already holds all twelve entries. It must also run
        // before any property is used, because every accessor looks its entry up by key in that
        // collection.
        public ZendarexImageHeader()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexImageHeaderIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// add comment inforamtion
        /// </summary>
        public System.String Comments
        {
            // Read with as, so a stored value that is null or not a string comes back as null
            // instead of throwing. FileName and URL behave the same way.
            get
            {
                return base.Attributes[Attribute.Comments].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.Comments].Value = value;                
            }
        }

        /// <summary>
        /// the date the image was stored in the database
        /// </summary>
        public System.DateTime CreatedDate
        {
            // Unboxed with a direct cast, so if Value is null this throws NullReferenceException
            // rather than returning a default DateTime. DeletedDate, DisplayOrder, ImageType, the
            // three flags, SequenceNumber and SystemOwner share this behaviour, unlike the string
            // fields.
            get
            {
                return (System.DateTime)base.Attributes[Attribute.CreatedDate].Value;
            }
            set
            {
                base.Attributes[Attribute.CreatedDate].Value = value;                
            }
        }

        /// <summary>
        /// the date the image was marked as deleted
        /// </summary>
        public System.DateTime DeletedDate
        {
            get
            {
                return (System.DateTime)base.Attributes[Attribute.DeletedDate].Value;
            }
            set
            {
                base.Attributes[Attribute.DeletedDate].Value = value;                
            }
        }

        /// <summary>
        /// the display order of the image
        /// </summary>
        public System.Int32 DisplayOrder
        {
            get
            {
                return (System.Int32)base.Attributes[Attribute.DisplayOrder].Value;
            }
            set
            {
                base.Attributes[Attribute.DisplayOrder].Value = value;                
            }
        }

        /// <summary>
        /// the image file name to display
        /// </summary>
        public System.String FileName
        {
            get
            {
                return base.Attributes[Attribute.FileName].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.FileName].Value = value;                
            }
        }

        /// <summary>
        /// the type of image
        /// </summary>
        public Garvidor.Enterprise.Entities.ImageTypeEnum ImageType
        {
            get
            {
                // Cast back to ImageTypeEnum, the type registered for it. The ImageSubType and
                // ImageTypeCustom links further down are separate associations and are not part of
                // this value.
                return (Garvidor.Enterprise.Entities.ImageTypeEnum)base.Attributes[Attribute.ImageType].Value;
            }
            set
            {
                base.Attributes[Attribute.ImageType].Value = value;                
            }
        }

        /// <summary>
        /// true if the image has been downloade from the remote location to a user's workstation.
        /// </summary>
        public System.Boolean IsDownloaded
        {
            get
            {
                return (System.Boolean)base.Attributes[Attribute.IsDownloaded].Value;
            }
            set
            {
                base.Attributes[Attribute.IsDownloaded].Value = value;                
            }
        }

        /// <summary>
        /// True if the record is being maintained by a Workgroup user, describing an image held at another Workgroup location.
        /// </summary>
        public System.Boolean IsHeld
        {
            get
            {
                return (System.Boolean)base.Attributes[Attribute.IsHeld].Value;
            }
            set
            {
                base.Attributes[Attribute.IsHeld].Value = value;                
            }
        }

        /// <summary>
        /// true if the image is a signature.
        /// </summary>
        public System.Boolean IsSignature
        {
            get
            {
                return (System.Boolean)base.Attributes[Attribute.IsSignature].Value;
            }
            set
            {
                base.Attributes[Attribute.IsSignature].Value = value;                
            }
        }

        /// <summary>
        /// the temporal sequence of the insert of the image for the particular party.
        /// </summary>
        public System.Int32 SequenceNumber
        {
            get
            {
                return (System.Int32)base.Attributes[Attribute.SequenceNumber].Value;
            }
            set
            {
                base.Attributes[Attribute.SequenceNumber].Value = value;                
            }
        }

        /// <summary>
        /// the top level garvidor module which created the image
        /// </summary>
        public Garvidor.Enterprise.Entities.SystemEnum SystemOwner
        {
            get
            {
                return (Garvidor.Enterprise.Entities.SystemEnum)base.Attributes[Attribute.SystemOwner].Value;
            }
            set
            {
                base.Attributes[Attribute.SystemOwner].Value = value;                
            }
        }

        /// <summary>
        /// the remote location from where the image may be downloaded.
        /// </summary>
        public System.String URL
        {
            get
            {
                return base.Attributes[Attribute.URL].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.URL].Value = value;                
            }
        }
        #endregion

        #region Associations

        // A single-valued link with an upper limit of ZeroOrOne on the class attribute. The getter
        // reads the association's AsObject view, while the setter hands the value to Replace on
        // the list view instead of storing it in a field. ImageSubType, ImageTypeCustom,
        // AeeBusRole and AeeSessionHistory follow the same pattern.
        public Garvidor.Enterprise.Entities.EventType EventType
        {
            get
            {
                // This is a reference cast, so a null from AsObject passes through as null. An
                // object of another type makes the cast throw InvalidCastException.
                return (Garvidor.Enterprise.Entities.EventType)base.Associated[Association.EventType].AsObject;
            }
            set
            {
                base.Associated[Association.EventType].AsList.Replace(value);
            }
        }

        // The only many-valued link here, and it has no setter. Callers change the owners through
        // the returned EntityList of ZendarexImageOwner records rather than by reassigning the
        // property.
        public EntityList<Garvidor.Enterprise.Entities.ZendarexImageOwner> ZendarexImageOwner
        {
            get
            {
                return (EntityList<Garvidor.Enterprise.Entities.ZendarexImageOwner>)base.Associated[Association.ZendarexImageOwner].AsList;
            }
        }

        public Garvidor.Enterprise.Entities.ImageSubType ImageSubType
        {
            get
            {
                return (Garvidor.Enterprise.Entities.ImageSubType)base.Associated[Association.ImageSubType].AsObject;
            }
            set
            {
                base.Associated[Association.ImageSubType].AsList.Replace(value);
            }
        }

        public Garvidor.Enterprise.Entities.ImageTypeCustom ImageTypeCustom
        {
            get
            {
                return (Garvidor.Enterprise.Entities.ImageTypeCustom)base.Associated[Association.ImageTypeCustom].AsObject;
            }
            set
            {
                base.Associated[Association.ImageTypeCustom].AsList.Replace(value);
            }
        }

        public Garvidor.Enterprise.Entities.AeeBusRole AeeBusRole
        {
            get
            {
                return (Garvidor.Enterprise.Entities.AeeBusRole)base.Associated[Association.AeeBusRole].AsObject;
            }
            set
            {
                base.Associated[Association.AeeBusRole].AsList.Replace(value);
            }
        }

        // Read-only: unlike the other single links this one has no setter, and its class attribute
        // uses AggregationType.None rather than Aggregation.
        public Garvidor.Enterprise.Entities.ZendarexImageContent ZendarexImageContent
        {
            get
            {
                return (Garvidor.Enterprise.Entities.ZendarexImageContent)base.Associated[Association.ZendarexImageContent].AsObject;
            }
        }

        public Garvidor.Enterprise.Entities.AeeSessionHistory AeeSessionHistory
        {
            get
            {
                return (Garvidor.Enterprise.Entities.AeeSessionHistory)base.Associated[Association.AeeSessionHistory].AsObject;
            }
            set
            {
                base.Associated[Association.AeeSessionHistory].AsList.Replace(value);
            }
        }
        #endregion

        #region Association Names

        // Keys into Associated, one for each accessor property. Each value matches the first
        // argument of its AssociationAttribute on the class. The two attributes that name this
        // class first, with targets Assessment and ImageHistory, have no key here and no property.
        public static class Association
        {
            public const string EventType = "EventType";
            public const string ZendarexImageOwner = "ZendarexImageOwner";
            public const string ImageSubType = "ImageSubType";
            public const string ImageTypeCustom = "ImageTypeCustom";
            public const string AeeBusRole = "AeeBusRole";
            public const string ZendarexImageContent = "ZendarexImageContent";
            public const string AeeSessionHistory = "AeeSessionHistory";
        }
        #endregion
        
        #region Attribute Names
        
        // Keys into Attributes. The same constant is used for registration in InitialiseAttributes
        // and by the property accessor, so every entry in this class is read back under the name
        // it was registered with.
        public static class Attribute
        {
            public const string Comments = "Comments";
            public const string CreatedDate = "CreatedDate";
            public const string DeletedDate = "DeletedDate";
            public const string DisplayOrder = "DisplayOrder";
            public const string FileName = "FileName";
            public const string ImageType = "ImageType";
            public const string IsDownloaded = "IsDownloaded";
            public const string IsHeld = "IsHeld";
            public const string IsSignature = "IsSignature";
            public const string SequenceNumber = "SequenceNumber";
            public const string SystemOwner = "SystemOwner";
            public const string URL = "URL";
        }
        #endregion        
    }
}
