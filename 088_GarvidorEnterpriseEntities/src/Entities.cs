/*
 * Defines persistable entity classes that keep every stored field in a name-keyed attribute
 * collection inherited from DocumentEntity instead of in private fields. Each constructor first
 * registers its fields through AddAttributeInfo with a length and a CLR type, then builds its
 * IsNull helper over that same collection, and each typed property reads or writes the entry of
 * the same name. Links to other entities are declared by Association attributes on the class and
 * reached through the Associated collection: as a list for one-to-many links, as a single object
 * for one-to-one links. Each field name appears as a literal in the registration, in its property
 * and in the nested Attribute constant, so a rename must change all three.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    // ----------------------------
    // AssessmentArchive
    // ----------------------------
    
    
    
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ARCASS")]
    
    
    [Association("ArchiveRetrievalHistory", "ArchiveRetrievalHistory", Cardinality.OneToMany, AggregationType.None, true)]
    [Association("ArchiveInstance", "ArchiveInstance", Cardinality.OneToMany, AggregationType.None, true)]



    public partial class AssessmentArchive : DocumentEntity
    {
        /// <summary>
        /// Constant names for the links declared above; each value equals the first argument of its
        /// Association attribute and the key the matching property passes to Associated, so they
        /// must change together.
        /// </summary>
        public static class Association
        {
            public const string ArchiveRetrievalHistory = "ArchiveRetrievalHistory";
            public const string ArchiveInstance = "ArchiveInstance";
        }     

        /// <summary>
        /// Assigned in the constructor after the attributes are registered; the IsNull property
        /// below only returns it.
        /// </summary>
        AssessmentArchiveIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentArchiveIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Registers each stored field by name with a length and a type; the properties look
        /// entries up by exactly these names, so a property whose name is not registered here has
        /// no entry to read or write.
        /// </summary>
        private void InitialiseAttributes()
        {
            // Registered with length 8, the same length AssessmentSummary gives its
            // AssessmentNumber; the dates that follow are registered with length 0, as every
            // non-string attribute in these classes is.
            AddAttributeInfo("AssessmentNumber", 8, typeof(string));
            AddAttributeInfo("FirstArchivedDate", 0, typeof(DateTime));
            AddAttributeInfo("MostRecentArchivedDate", 0, typeof(DateTime));
            // Length 8 here, while AssessmentSummary registers its Originator with length 13, so
            // the two Originator entries do not declare the same length.
            AddAttributeInfo("Originator", 8, typeof(string));
        }

        /// <summary>
        /// Order matters: InitialiseAttributes runs first so that, by the time the IsNull helper
        /// receives Attributes, every entry it may be asked about has already been registered.
        /// </summary>
        public AssessmentArchive()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentArchiveIsNull(Attributes);
        }


        public string AssessmentNumber
        {
            // The as operator yields null instead of throwing when the stored value is null or is
            // not a string, so callers must handle a null AssessmentNumber.
            get { return Attributes["AssessmentNumber"].Value as string; }
            set { Attributes["AssessmentNumber"].Value = value; }
        }

        public System.DateTime FirstArchivedDate
        {
            // An unboxing cast: the stored value must be a boxed DateTime; a null value throws
            // NullReferenceException and any other type throws InvalidCastException, unlike the
            // string getters, which return null.
            get { return (System.DateTime)Attributes["FirstArchivedDate"].Value; }
            set { Attributes["FirstArchivedDate"].Value = value; }
        }

        public System.DateTime MostRecentArchivedDate
        {
            get { return (System.DateTime)Attributes["MostRecentArchivedDate"].Value; }
            set { Attributes["MostRecentArchivedDate"].Value = value; }
        }

        public string Originator
        {
            get { return Attributes["Originator"].Value as string; }
            set { Attributes["Originator"].Value = value; }
        }

        
        
        /// <summary>
        /// One-to-many link with no setter; callers change the related records through the returned
        /// list rather than by assigning a new one.
        /// </summary>
        public EntityList<ArchiveRetrievalHistory> ArchiveRetrievalHistory
        {
            // The explicit cast throws InvalidCastException if the list held under this key is not
            // an EntityList of ArchiveRetrievalHistory.
            get { return (EntityList<ArchiveRetrievalHistory>) Associated["ArchiveRetrievalHistory"].AsList; }
        }

        
        
        public EntityList<ArchiveInstance> ArchiveInstance
        {
            // Same pattern as ArchiveRetrievalHistory, keyed by ArchiveInstance; both lists come
            // from the one Associated collection, but under separate keys, so changes to one never
            // show in the other.
            get { return (EntityList<ArchiveInstance>) Associated["ArchiveInstance"].AsList; }
        }

        /// <summary>
        /// Name constants for use by callers that address attributes by string; each value must
        /// match the literal used in InitialiseAttributes and in the property, otherwise a lookup
        /// by constant finds no entry.
        /// </summary>
        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
            public const string FirstArchivedDate = "FirstArchivedDate";
            public const string MostRecentArchivedDate = "MostRecentArchivedDate";
            public const string Originator = "Originator";
        } // End of class "Attribute"



    } // End of class "AssessmentArchive"
    
    

    // ----------------------------
    // AssessmentBlockSave
    // ----------------------------
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASBKSV", "WorkFlowPackage")]

    public partial class AssessmentBlockSave : DocumentEntity
    {
        /// <summary>
        /// Assigned in the constructor and returned unchanged by IsNull.
        /// </summary>
        AssessmentBlockSaveIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentBlockSaveIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            // Holds only the Guid of an assessment; this class declares no Association attribute,
            // so nothing here loads the related assessment through Associated.
            AddAttributeInfo("Assessment_FK", 0, typeof(System.Guid));
            AddAttributeInfo("LockTimestamp", 0, typeof(DateTime));
            // Named UserIdLock, while AssessmentLock names its Guid field UserLockId; the two
            // Attribute constants differ and cannot be used for each other's entity.
            AddAttributeInfo("UserIdLock", 0, typeof(System.Guid));
            // Registered with length 20, matching the WAN entry of AssessmentSummary.
            AddAttributeInfo("WAN", 20, typeof(string));
        }

        public AssessmentBlockSave()
        {
            // As in the other entities, attributes are registered before the IsNull helper is
            // built over them.
            InitialiseAttributes();
            m_IsNull = new AssessmentBlockSaveIsNull(Attributes);
        }


        public System.Guid Assessment_FK
        {
            // Unboxes to Guid, so reading before a Guid is stored throws if the entry holds null,
            // and an entry holding a string form of a Guid throws InvalidCastException rather than
            // being parsed.
            get { return (System.Guid)Attributes["Assessment_FK"].Value; }
            set { Attributes["Assessment_FK"].Value = value; }
        }

        public System.DateTime LockTimestamp
        {
            get { return (System.DateTime)Attributes["LockTimestamp"].Value; }
            set { Attributes["LockTimestamp"].Value = value; }
        }

        public System.Guid UserIdLock
        {
            get { return (System.Guid)Attributes["UserIdLock"].Value; }
            set { Attributes["UserIdLock"].Value = value; }
        }

        public string WAN
        {
            get { return Attributes["WAN"].Value as string; }
            set { Attributes["WAN"].Value = value; }
        }

        public static class Attribute
        {
            public const string Assessment_FK = "Assessment_FK";
            public const string LockTimestamp = "LockTimestamp";
            public const string UserIdLock = "UserIdLock";
            public const string WAN = "WAN";
        } // End of class "Attribute"



    
    } // End of class "AssessmentBlockSave"
    
    

    // ----------------------------
    // AssessmentEvents
    // ----------------------------
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASSEVT", "AUDIT_NET")]
    [Association("EventType", "EventType", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("Assessment", "Assessment", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("DamageEstimate", "DamageEstimate", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("Calculation", "Calculation", Cardinality.OneToOne, AggregationType.Composition, true)]
    
    public partial class AssessmentEvents : DocumentEntity
    {
        /// <summary>
        /// Link names for the four one-to-one links declared above; each must equal the key passed
        /// to Associated by the matching property.
        /// </summary>
        public static class Association
        {
            public const string EventType = "EventType";
            public const string Assessment = "Assessment";
            public const string DamageEstimate = "DamageEstimate";
            public const string Calculation = "Calculation";
        }     

        AssessmentEventsIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentEventsIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            // BranchId is an Int32 here and in AssessmentSnapshot; the other two fields are
            // DateTime values with length 0.
            AddAttributeInfo("BranchId", 0, typeof(System.Int32));
            AddAttributeInfo("LastUpdatedDate", 0, typeof(DateTime));
            AddAttributeInfo("RequestedDate", 0, typeof(DateTime));
        }

        public AssessmentEvents()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentEventsIsNull(Attributes);
        }


        public System.Int32 BranchId
        {
            // Unboxing demands an exact boxed Int32: a value stored as a boxed Int64 of 5, for
            // example, throws InvalidCastException here even though 5 fits in an Int32.
            get { return (System.Int32)Attributes["BranchId"].Value; }
            set { Attributes["BranchId"].Value = value; }
        }

        public System.DateTime LastUpdatedDate
        {
            get { return (System.DateTime)Attributes["LastUpdatedDate"].Value; }
            set { Attributes["LastUpdatedDate"].Value = value; }
        }

        public System.DateTime RequestedDate
        {
            get { return (System.DateTime)Attributes["RequestedDate"].Value; }
            set { Attributes["RequestedDate"].Value = value; }
        }

        public static class Attribute
        {
            public const string BranchId = "BranchId";
            public const string LastUpdatedDate = "LastUpdatedDate";
            public const string RequestedDate = "RequestedDate";
        } // End of class "Attribute"

        
        
        
        
        /// <summary>
        /// Each one-to-one link is kept in the Associated entry of the same name: the getter reads
        /// it through AsObject while the setter passes the value to Replace on the list form of
        /// that same entry.
        /// </summary>
        public EventType EventType
        {
            // If AsObject returns null the cast yields null; if it returns an entity of another
            // type the cast throws InvalidCastException.
            get { return (EventType) Associated["EventType"].AsObject; }
            set { Associated["EventType"].AsList.Replace(value); }
        }
        
        
        
        
        
        /// <summary>
        /// Same get and set pattern as EventType, under the Assessment key.
        /// </summary>
        public Assessment Assessment
        {
            get { return (Assessment) Associated["Assessment"].AsObject; }
            set { Associated["Assessment"].AsList.Replace(value); }
        }
        
        
        
        
        
        /// <summary>
        /// Same pattern, keyed DamageEstimate; setting it leaves the other three links untouched
        /// because each uses its own key.
        /// </summary>
        public DamageEstimate DamageEstimate
        {
            get { return (DamageEstimate) Associated["DamageEstimate"].AsObject; }
            set { Associated["DamageEstimate"].AsList.Replace(value); }
        }
        
        
        
        
        
        /// <summary>
        /// Same pattern, keyed Calculation.
        /// </summary>
        public Calculation Calculation
        {
            get { return (Calculation) Associated["Calculation"].AsObject; }
            set { Associated["Calculation"].AsList.Replace(value); }
        }
        
    
    } // End of class "AssessmentEvents"
    
    

    // ----------------------------
    // AssessmentLock
    // ----------------------------
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASSLCK")]

    public partial class AssessmentLock : DocumentEntity
    {
        AssessmentLockIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentLockIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            // DocumentId is a plain Guid with no Association attribute, so the locked document is
            // identified only by this value.
            AddAttributeInfo("DocumentId", 0, typeof(System.Guid));
            // A Boolean unboxed by the getter below, so reading IsCheckedOut throws if the entry
            // holds null rather than returning false.
            AddAttributeInfo("IsCheckedOut", 0, typeof(System.Boolean));
            AddAttributeInfo("LockTimestamp", 0, typeof(DateTime));
            // Named UserLockId, whereas AssessmentBlockSave uses UserIdLock for its Guid field;
            // keep the spelling that belongs to this class when using the constants.
            AddAttributeInfo("UserLockId", 0, typeof(System.Guid));
        }

        public AssessmentLock()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentLockIsNull(Attributes);
        }


        public System.Guid DocumentId
        {
            get { return (System.Guid)Attributes["DocumentId"].Value; }
            set { Attributes["DocumentId"].Value = value; }
        }

        public System.Boolean IsCheckedOut
        {
            get { return (System.Boolean)Attributes["IsCheckedOut"].Value; }
            set { Attributes["IsCheckedOut"].Value = value; }
        }

        public System.DateTime LockTimestamp
        {
            get { return (System.DateTime)Attributes["LockTimestamp"].Value; }
            set { Attributes["LockTimestamp"].Value = value; }
        }

        public System.Guid UserLockId
        {
            get { return (System.Guid)Attributes["UserLockId"].Value; }
            set { Attributes["UserLockId"].Value = value; }
        }

        public static class Attribute
        {
            public const string DocumentId = "DocumentId";
            public const string IsCheckedOut = "IsCheckedOut";
            public const string LockTimestamp = "LockTimestamp";
            public const string UserLockId = "UserLockId";
        } // End of class "Attribute"
		
    } // End of class "AssessmentLock"
    
    

    // ----------------------------
    // AssessmentNotesTemplate
    // ----------------------------
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASNTMP")]

    public partial class AssessmentNotesTemplate : DocumentEntity
    {
        AssessmentNotesTemplateIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentNotesTemplateIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            // Company is stored as a bare Guid, not as a link through Associated.
            AddAttributeInfo("Company", 0, typeof(System.Guid));
            // Name is registered with length 255, while Text is registered with length 0, the same
            // value the Guid field receives.
            AddAttributeInfo("Name", 255, typeof(string));
            AddAttributeInfo("Text", 0, typeof(string));
        }

        public AssessmentNotesTemplate()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentNotesTemplateIsNull(Attributes);
        }


        public System.Guid Company
        {
            get { return (System.Guid)Attributes["Company"].Value; }
            set { Attributes["Company"].Value = value; }
        }

        public string Name
        {
            // Returns null instead of throwing when no string is stored.
            get { return Attributes["Name"].Value as string; }
            set { Attributes["Name"].Value = value; }
        }

        public string Text
        {
            get { return Attributes["Text"].Value as string; }
            set { Attributes["Text"].Value = value; }
        }

        public static class Attribute
        {
            public const string Company = "Company";
            public const string Name = "Name";
            public const string Text = "Text";
        } // End of class "Attribute"


    
    } // End of class "AssessmentNotesTemplate"
    
    

    // ----------------------------
    // AssessmentPrefix
    // ----------------------------
    
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASSPFX", "ADMIN_NET")]
    
    [Association("AssessmentPrefix", "AeeBusRoleSettings", Cardinality.OneToOne, AggregationType.None, false)]

    public partial class AssessmentPrefix : DocumentEntity
    {
        AssessmentPrefixIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentPrefixIsNull IsNull
        {
            get { return m_IsNull; }
        }

        private void InitialiseAttributes()
        {
            // Prefix is registered with length 8; Sequence and WorkProviderCode are Int32 values.
            AddAttributeInfo("Prefix", 8, typeof(string));
            // Being an Int32, any count kept in Sequence is bounded by Int32.MaxValue,
            // 2,147,483,647.
            AddAttributeInfo("Sequence", 0, typeof(System.Int32));
            AddAttributeInfo("WorkProviderCode", 0, typeof(System.Int32));
        }

        public AssessmentPrefix()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentPrefixIsNull(Attributes);
        }


        public string Prefix
        {
            get { return Attributes["Prefix"].Value as string; }
            set { Attributes["Prefix"].Value = value; }
        }

        public System.Int32 Sequence
        {
            // Unboxes to Int32, so a null or differently typed stored value throws instead of
            // reading as 0.
            get { return (System.Int32)Attributes["Sequence"].Value; }
            set { Attributes["Sequence"].Value = value; }
        }

        public System.Int32 WorkProviderCode
        {
            get { return (System.Int32)Attributes["WorkProviderCode"].Value; }
            set { Attributes["WorkProviderCode"].Value = value; }
        }

        public static class Attribute
        {
            public const string Prefix = "Prefix";
            public const string Sequence = "Sequence";
            public const string WorkProviderCode = "WorkProviderCode";
        } // End of class "Attribute"

        
        
        
    
    } // End of class "AssessmentPrefix"
    
    

    // ----------------------------
    // AssessmentSnapshot
    // ----------------------------
    
    
    
    
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("VID", "ASSSNA")]

    public partial class AssessmentSnapshot : DocumentEntity
    {
        AssessmentSnapshotIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentSnapshotIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Unlike every other entity in this file, this class passes VID rather than OBID as the
        /// first PersistenceInfo argument and declares no Association attribute.
        /// </summary>
        private void InitialiseAttributes()
        {
            // AssessmentData is a string registered with length 0, like the non-string fields,
            // unlike the bounded strings elsewhere that receive 8, 20 or 255.
            AddAttributeInfo("AssessmentData", 0, typeof(string));
            AddAttributeInfo("BranchId", 0, typeof(System.Int32));
            AddAttributeInfo("Closed", 0, typeof(System.Boolean));
            AddAttributeInfo("CriticalChanges", 0, typeof(System.Boolean));
            AddAttributeInfo("DocumentId", 0, typeof(System.Guid));
            // The getter casts to DocumentTypeEnum, so the stored value must be a boxed value of
            // that enum or of its exact underlying type.
            AddAttributeInfo("DocumentType", 0, typeof(DocumentTypeEnum));
            AddAttributeInfo("DVC", 0, typeof(DateTime));
            AddAttributeInfo("DVS", 0, typeof(DateTime));
            // Closed, CriticalChanges and Parked are independent Booleans; nothing in this class
            // ties one to another.
            AddAttributeInfo("Parked", 0, typeof(System.Boolean));
        }

        public AssessmentSnapshot()
        {
            InitialiseAttributes();
            m_IsNull = new AssessmentSnapshotIsNull(Attributes);
        }


        public string AssessmentData
        {
            // Returns null rather than throwing if no string is stored.
            get { return Attributes["AssessmentData"].Value as string; }
            set { Attributes["AssessmentData"].Value = value; }
        }

        public System.Int32 BranchId
        {
            get { return (System.Int32)Attributes["BranchId"].Value; }
            set { Attributes["BranchId"].Value = value; }
        }

        public System.Boolean Closed
        {
            get { return (System.Boolean)Attributes["Closed"].Value; }
            set { Attributes["Closed"].Value = value; }
        }

        public System.Boolean CriticalChanges
        {
            get { return (System.Boolean)Attributes["CriticalChanges"].Value; }
            set { Attributes["CriticalChanges"].Value = value; }
        }

        public System.Guid DocumentId
        {
            // DocumentId is a plain Guid; the snapshot reaches its document only by this value,
            // not through Associated.
            get { return (System.Guid)Attributes["DocumentId"].Value; }
            set { Attributes["DocumentId"].Value = value; }
        }

        public DocumentTypeEnum DocumentType
        {
            get { return (DocumentTypeEnum)Attributes["DocumentType"].Value; }
            set { Attributes["DocumentType"].Value = value; }
        }

        public System.DateTime DVC
        {
            get { return (System.DateTime)Attributes["DVC"].Value; }
            set { Attributes["DVC"].Value = value; }
        }

        public System.DateTime DVS
        {
            get { return (System.DateTime)Attributes["DVS"].Value; }
            set { Attributes["DVS"].Value = value; }
        }

        public System.Boolean Parked
        {
            get { return (System.Boolean)Attributes["Parked"].Value; }
            set { Attributes["Parked"].Value = value; }
        }

        public static class Attribute
        {
            public const string AssessmentData = "AssessmentData";
            public const string BranchId = "BranchId";
            public const string Closed = "Closed";
            public const string CriticalChanges = "CriticalChanges";
            public const string DocumentId = "DocumentId";
            public const string DocumentType = "DocumentType";
            public const string DVC = "DVC";
            public const string DVS = "DVS";
            public const string Parked = "Parked";
        } // End of class "Attribute"


    
    } // End of class "AssessmentSnapshot"
    
    

    // ----------------------------
    // AssessmentSummary
    // ----------------------------
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    
    [Serializable]
    [PersistenceInfo("OBID", "ASSSUM")]
    [Association("Assessment", "Assessment", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("CurrentWorker", "AeeBusRole", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("EnvolCurrentWkr", "AeeBusRole", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("SendBy", "AeeBusRole", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("AssignedTo", "AeeBusRole", Cardinality.OneToOne, AggregationType.Composition, true)]
    [Association("AssessmentSummary", "LorbeRexLog", Cardinality.OneToOne, AggregationType.Composition, false)]
    
    public partial class AssessmentSummary : DocumentEntity
    {
        /// <summary>
        /// Constants for five of the links declared above; the four AeeBusRole links share a target
        /// type but each has its own key.
        /// </summary>
        public static class Association
        {
            public const string Assessment = "Assessment";
            public const string CurrentWorker = "CurrentWorker";
            public const string EnvolCurrentWkr = "EnvolCurrentWkr";
            public const string SendBy = "SendBy";
            public const string AssignedTo = "AssignedTo";
        }     

        AssessmentSummaryIsNull m_IsNull;

        /// <summary>
        /// Provides checks of this object's attributes for IsNull conditions.
        /// </summary>
        public AssessmentSummaryIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Registers nineteen fields; strings carry their own lengths (8, 255, 5, 8, 13, 24, 20),
        /// while Guid, Boolean, DateTime, Int32, Currency and enum fields get 0.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo("AssessmentNumber", 8, typeof(string));
            AddAttributeInfo("BOIReference", 255, typeof(string));
            AddAttributeInfo("BusinessVersionCount", 0, typeof(System.Int32));
            AddAttributeInfo("CompletedDate", 0, typeof(DateTime));
            AddAttributeInfo("CopiedDate", 0, typeof(DateTime));
            // CopiedFrom holds only a Guid, with no Association, so the source is identified by
            // value alone.
            AddAttributeInfo("CopiedFrom", 0, typeof(System.Guid));
            AddAttributeInfo("CreationDate", 0, typeof(DateTime));
            // EventCreatedCode is registered with length 5, the shortest string field in this
            // class.
            AddAttributeInfo("EventCreatedCode", 5, typeof(string));
            AddAttributeInfo("FirstCalc", 8, typeof(string));
            AddAttributeInfo("IsNewlyReceived", 0, typeof(System.Boolean));
            AddAttributeInfo("LastUpdatedDate", 0, typeof(DateTime));
            // Length 13 here against 8 for AssessmentArchive.Originator.
            AddAttributeInfo("Originator", 13, typeof(string));
            AddAttributeInfo("SendToTrace", 0, typeof(System.Boolean));
            // Both coordinates are stored as Currency values and read back by a cast to Currency.
            AddAttributeInfo("SinPlaceLat", 0, typeof(Currency));
            AddAttributeInfo("SinPlaceLong", 0, typeof(Currency));
            // The getter casts to AssessmentSummaryStateEnum, so the stored value must be a boxed
            // value of that enum or of its underlying type.
            AddAttributeInfo("State", 0, typeof(AssessmentSummaryStateEnum));
            AddAttributeInfo("UserRequestCreated", 0, typeof(System.Guid));
            AddAttributeInfo("UserStatus", 24, typeof(string));
            AddAttributeInfo("WAN", 20, typeof(string));
        }

        public AssessmentSummary()
        {
            InitialiseAttributes();
            // Registration must precede creation of the IsNull helper, as in the other entities.
            m_IsNull = new AssessmentSummaryIsNull(Attributes);
        }


        public string AssessmentNumber
        {
            get { return Attributes["AssessmentNumber"].Value as string; }
            set { Attributes["AssessmentNumber"].Value = value; }
        }

        public string BOIReference
        {
            get { return Attributes["BOIReference"].Value as string; }
            set { Attributes["BOIReference"].Value = value; }
        }

        public System.Int32 BusinessVersionCount
        {
            // Unboxes to Int32; a null entry throws NullReferenceException rather than reading as
            // 0.
            get { return (System.Int32)Attributes["BusinessVersionCount"].Value; }
            set { Attributes["BusinessVersionCount"].Value = value; }
        }

        public System.DateTime CompletedDate
        {
            get { return (System.DateTime)Attributes["CompletedDate"].Value; }
            set { Attributes["CompletedDate"].Value = value; }
        }

        public System.DateTime CopiedDate
        {
            get { return (System.DateTime)Attributes["CopiedDate"].Value; }
            set { Attributes["CopiedDate"].Value = value; }
        }

        public System.Guid CopiedFrom
        {
            get { return (System.Guid)Attributes["CopiedFrom"].Value; }
            set { Attributes["CopiedFrom"].Value = value; }
        }

        public System.DateTime CreationDate
        {
            get { return (System.DateTime)Attributes["CreationDate"].Value; }
            set { Attributes["CreationDate"].Value = value; }
        }

        public string EventCreatedCode
        {
            get { return Attributes["EventCreatedCode"].Value as string; }
            set { Attributes["EventCreatedCode"].Value = value; }
        }

        public string FirstCalc
        {
            get { return Attributes["FirstCalc"].Value as string; }
            set { Attributes["FirstCalc"].Value = value; }
        }

        public System.Boolean IsNewlyReceived
        {
            get { return (System.Boolean)Attributes["IsNewlyReceived"].Value; }
            set { Attributes["IsNewlyReceived"].Value = value; }
        }

        public System.DateTime LastUpdatedDate
        {
            get { return (System.DateTime)Attributes["LastUpdatedDate"].Value; }
            set { Attributes["LastUpdatedDate"].Value = value; }
        }

        public string Originator
        {
            get { return Attributes["Originator"].Value as string; }
            set { Attributes["Originator"].Value = value; }
        }

        public System.Boolean SendToTrace
        {
            get { return (System.Boolean)Attributes["SendToTrace"].Value; }
            set { Attributes["SendToTrace"].Value = value; }
        }

        public Currency SinPlaceLat
        {
            get { return (Currency)Attributes["SinPlaceLat"].Value; }
            set { Attributes["SinPlaceLat"].Value = value; }
        }

        public Currency SinPlaceLong
        {
            get { return (Currency)Attributes["SinPlaceLong"].Value; }
            set { Attributes["SinPlaceLong"].Value = value; }
        }

        public AssessmentSummaryStateEnum State
        {
            // Unboxing cast; a null entry throws, so State cannot be read before a value has been
            // stored.
            get { return (AssessmentSummaryStateEnum)Attributes["State"].Value; }
            set { Attributes["State"].Value = value; }
        }

        public System.Guid UserRequestCreated
        {
            get { return (System.Guid)Attributes["UserRequestCreated"].Value; }
            set { Attributes["UserRequestCreated"].Value = value; }
        }

        public string UserStatus
        {
            get { return Attributes["UserStatus"].Value as string; }
            set { Attributes["UserStatus"].Value = value; }
        }

        public string WAN
        {
            get { return Attributes["WAN"].Value as string; }
            set { Attributes["WAN"].Value = value; }
        }

        public static class Attribute
        {
            public const string AssessmentNumber = "AssessmentNumber";
            public const string BOIReference = "BOIReference";
            public const string BusinessVersionCount = "BusinessVersionCount";
            public const string CompletedDate = "CompletedDate";
            public const string CopiedDate = "CopiedDate";
            public const string CopiedFrom = "CopiedFrom";
            public const string CreationDate = "CreationDate";
            public const string EventCreatedCode = "EventCreatedCode";
            public const string FirstCalc = "FirstCalc";
            public const string IsNewlyReceived = "IsNewlyReceived";
            public const string LastUpdatedDate = "LastUpdatedDate";
            public const string Originator = "Originator";
            public const string SendToTrace = "SendToTrace";
            public const string SinPlaceLat = "SinPlaceLat";
            public const string SinPlaceLong = "SinPlaceLong";
            public const string State = "State";
            public const string UserRequestCreated = "UserRequestCreated";
            public const string UserStatus = "UserStatus";
            public const string WAN = "WAN";
        } // End of class "Attribute"

        
        
        
        /// <summary>
        /// Same one-to-one pattern as in AssessmentEvents: AsObject for reading, AsList.Replace for
        /// writing, both on the Assessment key.
        /// </summary>
        public Assessment Assessment
        {
            get { return (Assessment) Associated["Assessment"].AsObject; }
            set { Associated["Assessment"].AsList.Replace(value); }
        }
        
        
        
        
        
        /// <summary>
        /// CurrentWorker, EnvolCurrentWkr, SendBy and AssignedTo all hold an AeeBusRole but under
        /// separate Associated keys, so assigning the same role to one does not set any of the
        /// others.
        /// </summary>
        public AeeBusRole CurrentWorker
        {
            get { return (AeeBusRole) Associated["CurrentWorker"].AsObject; }
            set { Associated["CurrentWorker"].AsList.Replace(value); }
        }
        
        
        
        
        
        public AeeBusRole EnvolCurrentWkr
        {
            get { return (AeeBusRole) Associated["EnvolCurrentWkr"].AsObject; }
            set { Associated["EnvolCurrentWkr"].AsList.Replace(value); }
        }
        
        
        
        
        
        public AeeBusRole SendBy
        {
            get { return (AeeBusRole) Associated["SendBy"].AsObject; }
            set { Associated["SendBy"].AsList.Replace(value); }
        }
        
        
        
        
        
        public AeeBusRole AssignedTo
        {
            // Same pattern under the AssignedTo key; a null from AsObject casts to null, a
            // different entity type throws InvalidCastException.
            get { return (AeeBusRole) Associated["AssignedTo"].AsObject; }
            set { Associated["AssignedTo"].AsList.Replace(value); }
        }
        
    
    } // End of class "AssessmentSummary"
}
