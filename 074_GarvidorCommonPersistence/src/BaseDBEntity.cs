/*
 * Maps document entities to database tables: it builds SQL from an entity's attributes and
 * associations, runs it through the provider-specific CreateCommand and AddParameter members that
 * a subclass supplies, and copies reader columns back onto entity attributes and foreign keys.
 * Each constructor resolves the entity type and calls SetPersistenceInfo, which fixes the key
 * name, short alias and versioning flag that every SQL builder reads. The Connection must be set
 * before any query or save runs. Save dispatches on PersistState to insert, update or delete
 * commands named after the entity, while Find, Search, CustomSearch, CustomAssociationSearch and
 * ExecuteQuery read rows and can join associated tables into one result set. Versioned entities
 * add BranchId columns and parameters, timestamp filters and an "H_" table prefix. Several
 * searches replace m_Entity with a template instance, and some set it back to null afterwards, so
 * one mapper instance holds one bound entity at a time.
 */
using System;
using System.Text; 
using System.Data; 
using System.Data.Common;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
	/// <summary>
	/// Base class that maps a document entity to its database table.
	/// </summary>
	public abstract class BaseDBEntity
	{
        /// <summary>
        /// Passed to every CreateCommand call. It stays null until the Connection property is set,
        /// or until Search assigns it to a sub-mapper it creates.
        /// </summary>
        protected IPersistenceConnection m_Connection = null;
        /// <summary>
        /// Entity whose values feed command parameters and whose attribute set shapes the field
        /// lists. Find(OID), Search, CustomAssociationSearch, CustomSearchReader and ExecuteQuery
        /// replace it, and Search and CustomSearch set it back to null when they finish.
        /// </summary>
        protected DocumentEntity m_Entity = null;
        /// <summary>
        /// Drives the reflection used here: instance creation, PersistenceInfo and Versioned
        /// lookup, subclass discovery, and the default table and class names.
        /// </summary>
        protected Type m_EntityType = null;
        /// <summary>
        /// Holds the name set through DBTableName's setter. While it is null, the table name falls
        /// back to the entity type name.
        /// </summary>
        private string m_dbTableName = null; 
        /// <summary>
        /// Stem for both the key column and its parameter. SetPersistenceInfo replaces it with
        /// PersistenceInfo.PrimaryKeyName when exactly one such attribute is found on the type.
        /// </summary>
        private string m_PrimaryKey = "OBID";
        /// <summary>
        /// Put in front of every stored-procedure parameter name. For example, key "OBID" becomes
        /// parameter "inOBID" and attribute "Amount" becomes "inAMOUNT".
        /// </summary>
        protected string m_StoredProcParameterPrefix = "in";
        /// <summary>
        /// Comes from PersistenceInfo.TableAliasName, or from the class name when that attribute is
        /// absent. AttributeFieldList falls back to it when no alias is passed.
        /// </summary>
        private string m_ShortAlias = null;
        /// <summary>
        /// Set from the Versioned attribute by SetPersistenceInfo. It switches on BranchId columns
        /// and parameters, the DVC/DVS timestamp filters and the "H_" table prefix.
        /// </summary>
        protected bool m_IsVersioned = false;
        
        /// <summary>
        /// Provider-specific command factory. All SELECT text and stored-procedure names in this
        /// class reach the database through it, always with m_Connection.
        /// </summary>
        protected abstract IDbCommand CreateCommand(string sSQL, IPersistenceConnection conn);
        /// <summary>
        /// Adds a named parameter of the given DbType and returns it, so the caller can set its
        /// Value afterwards.
        /// </summary>
        protected abstract IDataParameter AddParameter(IDbCommand command, string paramName, DbType dataType);
        /// <summary>
        /// Used by PopulateAttributeParameters. The provider decides the parameter type from the
        /// attribute, and the caller fills in the value.
        /// </summary>
        protected abstract IDataParameter AddParameter(IDbCommand command, string paramName, EntityAttribute attribute);
        /// <summary>
        /// Used for caller-supplied query values. Every caller converts null to DBNull.Value before
        /// passing the value in.
        /// </summary>
        protected abstract IDataParameter AddParameter(IDbCommand command, string paramName, object paramValue);


        #region Construction
        // Create inner object.
        public BaseDBEntity()
		{
			m_Entity = null;
            m_Connection = null; 
		}

        /// <summary>
        /// Binds an existing entity instance. Its runtime type, not a declared base type, decides
        /// the table, key and versioning.
        /// </summary>
        public BaseDBEntity(DocumentEntity innerEntity)
            : this()
        {
            m_Entity = innerEntity;
            // Reads m_Entity through InnerEntity, so a null innerEntity throws a
            // NullReferenceException at GetType.
            m_EntityType = InnerEntity.GetType();
            SetPersistenceInfo();
        }

        /// <summary>
        /// Resolves the entity type by name, with throwOnError and ignoreCase both true. An unknown
        /// class throws, and differences in letter case are tolerated. No entity instance is
        /// created, so m_Entity stays null.
        /// </summary>
        public BaseDBEntity(string AssemblyName, string NameSpace, string ClassName)
            : this()
        {
            Assembly asembly = Assembly.Load(AssemblyName);
            string sClassName = String.Format("{0}.{1}", NameSpace, ClassName);
            m_EntityType = asembly.GetType(sClassName, true, true);
            SetPersistenceInfo();
        }

        /// <summary>
        /// Binds only a type. m_Entity stays null until Find(OID) or one of the searches creates an
        /// instance.
        /// </summary>
        public BaseDBEntity(Type InnerEntityType)
            : this()
        {
            m_EntityType = InnerEntityType;
            SetPersistenceInfo();
        }

        #endregion

        #region Properties

        public IPersistenceConnection Connection
        {
            get { return m_Connection; }
            set { m_Connection = value; }
        }

        public DocumentEntity InnerEntity		// Used internally.
		{
            get { return m_Entity; }
            set { m_Entity = value; }
		}

        public string PrimaryKeyName
        {
            get { return m_PrimaryKey; }
        }
        public string ShortAlias
        {
            get { return m_ShortAlias; }
        }

        public bool IsVersioned
        {
            get { return m_IsVersioned; }
        }

        /// <summary>
        /// SetPersistenceInfo uses this as the default alias, so m_EntityType must already be set
        /// when it runs.
        /// </summary>
        public string ClassName
        {
            get { return m_EntityType.Name; }
        }

        /// <summary>
        /// Gives the SELECT column list with the key first, then BranchId when versioned, then
        /// attributes, then foreign keys, each qualified by DBTableName. For a non-versioned type
        /// "Order" with attribute "Amount", this gives "Order.OBID, Order.[AMOUNT]". m_Entity must
        /// be non-null.
        /// </summary>
        protected virtual string DBFieldList
        {
            get
            {
                
                return FieldList(m_Entity, " ", false);
            }

        }

        /// <summary>
        /// Builds the column list for SELECT DISTINCT from the given attribute names, with no key
        /// column. Every name must exist in m_Entity.Attributes. Enum attributes come out as
        /// "NAME_FK" and others as "[NAME]".
        /// </summary>
        protected string FilteredDBFieldList(string[] attributes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string attrName in attributes)
            {
                // Passing null as the table prefix formats as an empty string, so the column names
                // stay unqualified, for example "[AMOUNT]".
                string attrSQL = GetAttributeSQL(m_Entity.Attributes[attrName], " ", null, false);
                
                if (sb.Length > 0)
                    sb.Append(", ");

                sb.Append(attrSQL);
            }
            return sb.ToString();
        }

        protected string DBParameterList
        {
            get
            {
                return FieldList(m_Entity, "@", false);
                
            }
        }

        protected string DBUpdateList
        {
            get
            {
                return FieldList(m_Entity, "@", true);
                
            }
        }

        /// <summary>
        /// Unlike DBTableName, this never carries the "H_" prefix. The stored-procedure names are
        /// built from it.
        /// </summary>
        public string EntityName
        {
            get
            {
                return (m_dbTableName == null) ? m_EntityType.Name : m_dbTableName;
            }

        }

        /// <summary>
        /// Builds the column name: upper case, one leading underscore dropped, and "_FK" added when
        /// the attribute type derives directly from System.Enum. For example, an enum attribute
        /// "_status" gives "STATUS_FK", and "amount" gives "AMOUNT".
        /// </summary>
        private string DBAttrName(EntityAttribute attr)
        {
            string attrName = attr.Name.ToUpper();
            if (attrName.StartsWith("_"))
                attrName = attrName.Remove(0, 1);

            string s = attrName;
            if (attr.AttributeType.BaseType.Equals(Type.GetType("System.Enum")))
            {
                s += "_FK";
            }
            return s;
        }
        
        /// <summary>
        /// Returns a stored-procedure name rather than SQL text, for example "DSL_NET.INSERTORDER"
        /// for entity "Order". DoInsert passes it to CreateCommand, and subclasses may override it.
        /// </summary>
        protected virtual string InsertSQL
        {
            get
            {
                return "DSL_NET.INSERT" + EntityName.ToUpper(); 
            }
        }

        protected virtual string UpdateSQL
        {
            get
            {
                return "DSL_NET.UPDATE" + EntityName.ToUpper();
            }
        }

        protected virtual string DeleteSQL
        {
            get
            {
                return "DSL_NET.DELETE" + EntityName.ToUpper(); 
            }
        }

        /// <summary>
        /// Collects the SubClass of each HasSubClassAttribute declared directly on the type, since
        /// inherit is false. It returns an empty array when there are none.
        /// </summary>
        private static System.Type[] EntitySubTypes(System.Type TestType)
        {
            HasSubClassAttribute[] attrs = (HasSubClassAttribute[])TestType.GetCustomAttributes(typeof(HasSubClassAttribute), false);
            Type[] classes = new Type[attrs.Length];

            for (int i = 0; i < attrs.Length; i++)
            {
                classes[i] = attrs[i].SubClass;
            }

            return classes;


        }
		
        // Derived classes can override the table name for mapping purposes.
        // This will allow multiple entities to map to a single data table.
        public virtual string DBTableName
        {
            // For example, type "Order" gives "Order", or "H_Order" when versioned. After the
            // setter assigns "ORDERS", a versioned type gives "H_ORDERS".
            get
            {
                
                string DBName = (m_dbTableName == null) ? m_EntityType.Name : m_dbTableName;

                if (m_IsVersioned)
                    return "H_" + DBName;
                else
                    return DBName;
            }
            // Assigning a name does not rerun the versioning check, so the "H_" prefix still
            // depends on the flag set at construction.
            set
            {
                m_dbTableName = value;
            }
        }

        private bool CheckEntityForVersioning()
        {
            return CheckEntityForVersioning(m_EntityType);
        }

        /// <summary>
        /// Inherited Versioned attributes count as well. This overload also decides, per joined
        /// entity type, whether a join must match BranchId.
        /// </summary>
        protected virtual bool CheckEntityForVersioning(Type TypeToCheck)
        {
            bool bVersioned = false;

            Versioned[] versioned = (Versioned[])TypeToCheck.GetCustomAttributes(typeof(Versioned), true);
            bVersioned = versioned.Length > 0;

            return bVersioned;
        }
		
		// Loading from database methods.
        // -------------------------------------

        #region Generic Loading and Saving from Database

        // Find an entity by its key with a SELECT on the entity table.
        public Entity Find()
        { 
            AxTrace.TraceEnter(); 
            Entity found = null;
            string qry = null;

            try
            {
                bool timestampRequired = false; 
                // Picks one of three query shapes. A versioned key without a date selects the
                // current row, where DVS is after CURRENT_TIMESTAMP. A versioned key with a date
                // selects the row valid at @inTimestamp. A non-versioned key filters by key alone.
                // Parameter names use the prefix, for example "@inOBID".
                if (IsVersioned)
                {
                    if (!m_Entity.OID.HasDateComponent)
                    {
                        qry = string.Format ("SELECT {0} FROM {1} WHERE {2} = @{3}{2} AND BranchID = @{3}BranchId AND DVS > CURRENT_TIMESTAMP", DBFieldList, DBTableName, m_PrimaryKey, m_StoredProcParameterPrefix); 
                    }
                    else
                    {
                        qry = string.Format ("SELECT {0} FROM {1} WHERE {2} = @{3}{2} AND BranchID = @{3}BranchId AND DVC <= @inTimestamp AND DVS > @inTimestamp", DBFieldList, DBTableName, m_PrimaryKey, m_StoredProcParameterPrefix);
                        timestampRequired = true; 

                    }
                }
                else
                {
                    qry = string.Format ("SELECT {0} FROM {1} WHERE {2} = @{3}{2}", DBFieldList, DBTableName, m_PrimaryKey, m_StoredProcParameterPrefix); 
                }
               

                // Set up the find command.
                IDbCommand command = CreateCommand(qry, m_Connection); 
                // Adds the key parameter and, when versioned, the branch id. A timestamp set from
                // OID.DateTime is added only when the OID carries a date, because
                // bUseNullTimeStamp is false here.
                PopulateOBIDParameter(command, IsVersioned, timestampRequired, false);
                DateTime stamp = m_Entity.OID.DateTime; // returns default timestamp (Max Date, for Versioned Entities at least) if this.OID doesn't have DateComponent.  
                 
                IDataReader reader = command.ExecuteReader(); 

                try 
                {
                    // Only the first row returned is used. Any further matches are never read.
                    if (reader.Read())
                    {
                        // Fills the bound entity itself, so the returned value is m_Entity and not
                        // a new object.
                        PopulateAttributesFromReader((Entity)m_Entity, reader);
                        PopulateKeysFromReader(m_Entity, reader);
                        // Runs only after both attributes and foreign keys are set, so load hooks
                        // see a fully populated entity.
                        m_Entity.OnAfterLoad(false);

                        found = m_Entity;
                    }
                    else
                    {
                        // reader is empty (null)
                        AxTrace.TraceMessage("Object " + m_Entity.OID.ToString() + " not found in table " + DBTableName); 
                        
                    }
                }

                finally 
                {
                    // Closed in finally, so the reader is released even when populating the entity
                    // throws.
                    reader.Close();

                }

            }

            catch (Exception ex)
            {
                // Every failure is rethrown with the query text attached. The text is null if
                // building the field list is what failed.
                throw new BaseDBPersistenceException("Loading entity from db (FIND) " + qry, ex);
            }

            AxTrace.TraceExit();
            
            // Null when no row matched. In that case the bound entity keeps only its key.
            return found; 
        }

        // Find the inner entity by its OID. Returns null if the object isn't found in the database.
        public Entity Find(OID key)
        {
            // Works only on a mapper built without an entity. It creates a typed instance, copies
            // the key into it and delegates to Find(). The new entity stays bound afterwards, so a
            // second call on the same mapper throws.
            AxTrace.TraceEnter();

            if (m_Entity == null)
            {
                m_Entity = CreateTypedEntity();
                m_Entity.OID.CopyFrom(key);
                AxTrace.TraceExit();
                return Find();
            }
            else
                throw new BaseDBPersistenceException("dbEntity already populated with an entity and a key, can't reload it");
        }

        protected DocumentEntity CreateTypedEntity()
        {
            AxTrace.TraceEnter();
            
            // Needs a public parameterless constructor. Activator throws for an abstract
            // m_EntityType.
            DocumentEntity newEntity = (DocumentEntity)Activator.CreateInstance(m_EntityType); 
            AxTrace.TraceExit();

            return newEntity;
           
        }

        /// <summary>
        /// Builds a new mapper of this same provider class, bound to another entity type from the
        /// named assembly and namespace. SetPersistenceInfo is rerun so its key, alias and
        /// versioning match the new type. The connection is not copied, so callers assign it.
        /// </summary>
        protected BaseDBEntity CreateDBEntity(string assemblyName, string nameSpace, string className)
        {
            AxTrace.TraceEnter();
            BaseDBEntity subDbEntity = CreateDBEntity(GetType()); 
            Assembly asembly = Assembly.Load(assemblyName);
			string sClassName = String.Format("{0}.{1}", nameSpace, className);
			subDbEntity.m_EntityType = asembly.GetType(sClassName, true, true);
            subDbEntity.SetPersistenceInfo(); 

            AxTrace.TraceExit(); 

            return subDbEntity;

        }
        
        // Strictly required because of the liveform generic query infrastructure
        protected BaseDBEntity CreateDBEntity(Type dbEntityType)
        {
            // Creates another instance of this object's runtime class through its parameterless
            // constructor, which starts with a null entity and connection.
            return (BaseDBEntity)Activator.CreateInstance(this.GetType());
        }

        
        public EntityList Search(DocumentEntity Owner, Association parentAssoc, DateTime SnapshotDate)
        {
            AxTrace.TraceEnter(); 
            // The foreign-key column is named after the type where the association is declared.
            // For example, an association declared on "Order" filters the child table with
            // "Order_FK = @PARENTOBID".
            string sOwnerOfAssociation = Owner.FindTypeWhereAssociationIntroduced(parentAssoc.Name).Name;
            
            // create a new Entity object of the target type except if abstract
            if (!m_EntityType.IsAbstract)
            {
                // A concrete type needs an instance here because DBFieldList reads m_Entity's
                // attributes. An abstract type skips its own query further down.
                m_Entity = (DocumentEntity)Activator.CreateInstance(m_EntityType);
            }

            // we have to support abstract base classes in collections
            // your code will call Search on the base db class and pass the base entity as a collection owner
            // that means this call is for the collection we want - we want to load the concrete entity stored in the database
            // the only entries in a base class collection that require this support are ones where the entity is not abstract
            // that means we will map all entities in the base class collection to the entity type we want to create
            // this applies only to the base entity being an abstract class

            EntityList dEntities = new EntityList(0, m_EntityType, parentAssoc);

            // determine if the owner has any abstract subclasses and ask them for results
            Type[] subclasses = EntitySubTypes(this.m_EntityType);
            // Each HasSubClass subtype is resolved by name in this entity's assembly and
            // namespace. Each gets a sub-mapper sharing this connection, which searches the same
            // owner and association recursively. The subtype results are added before this type's
            // own rows.
            foreach (Type stype in subclasses)
            {
                BaseDBEntity dbSub = CreateDBEntity(m_EntityType.Assembly.GetName().Name, m_EntityType.Namespace, stype.Name);
                dbSub.m_Connection = m_Connection;
                EntityList subResults = dbSub.Search(Owner, parentAssoc, SnapshotDate);
                dEntities.AddEntities(subResults);
            }
            
            StringBuilder sb = new StringBuilder();
            try 
            {

                // do the query for the class itself
                if (!m_EntityType.IsAbstract)
                {
                    // For example, table "Line" owned through "Order" gives "SELECT Line.OBID, ...
                    // FROM Line WHERE Order_FK = @PARENTOBID".
                    sb.Append(String.Format("SELECT {2} FROM {0} WHERE {1}_FK = @PARENTOBID", DBTableName, sOwnerOfAssociation, DBFieldList));
                    if (IsVersioned)
                    {
                        // Historical entities always contain a branch id
                        sb.Append(" AND BranchId = @BranchId");
                        // DateTime.MinValue means no snapshot, so only the current rows are
                        // returned. Any other date returns the rows whose DVC/DVS range covers it.
                        if (SnapshotDate != DateTime.MinValue)
                            sb.Append(" AND DVC <= @inDVC AND DVS > @inDVC ");
                        else
                            sb.Append( " AND DVS > CURRENT_TIMESTAMP ");
               
                    }


                    string query = sb.ToString();
                    AxTrace.TraceMessage("Search SQL: {0}  OBID: {1}", new object[] { query, Owner.OID.OBID.ToString() });

                    // Run the query.
                    IDbCommand command = CreateCommand(query, m_Connection); 
                    // The parameter name has no prefix, to match the literal "@PARENTOBID" in the
                    // query.
                    IDataParameter parameter = AddParameter(command, "PARENTOBID", DbType.Guid);
                    parameter.Value = Owner.OID.OBID;
                    if (IsVersioned)
                    {
                        // Historical entities always contain a branch id
                        IDataParameter param = AddParameter(command, "BranchId", DbType.Int32);
                        param.Value = Owner.OID.BranchID;

                        // With the default prefix this is "inDVC", matching "@inDVC". It is added
                        // only when a snapshot date was given.
                        string paramName = m_StoredProcParameterPrefix + "DVC";
                        if (SnapshotDate != DateTime.MinValue)
                            AddParameter (command, paramName, DbType.Time).Value = SnapshotDate; 
                    }
                    
                    IDataReader reader = command.ExecuteReader(); 

                    try
                    {
                        while (reader.Read())
                        {
                            // Each row gets its own new entity. m_Entity only provided the field
                            // list.
                            DocumentEntity newEntity = CreateTypedEntity();
                            PopulateAttributesFromReader((Entity)newEntity, reader);
                            PopulateKeysFromReader(newEntity, reader);
                            newEntity.OnAfterLoad(false);

                            dEntities.Add(newEntity);
                        }

                    }
                    finally
                    {
                        reader.Close(); 
                    }

                }
            }

            catch (Exception ex)
            {
                // The subtype searches run before this try, so their failures arrive already
                // wrapped by the sub-mapper's own handler.
                throw new BaseDBPersistenceException("Loading entity from db (SEARCH) " + sb.ToString(), ex); 
            }
            finally
            {
                // Runs on success and failure alike. Afterwards the mapper holds no entity, and
                // InnerEntity must be reassigned before Save.
                m_Entity = null;
            }

            AxTrace.TraceExit();
            
            return dEntities;
        }
        
        public void Save()
        {
            AxTrace.TraceEnter();
            // New rows are inserted, Dirty rows updated and Deleted rows deleted. Loaded does
            // nothing, and any other state throws before OnAfterSave. m_Entity must be set.
            if (m_Entity.PersistState == Entity.EntityState.New)
                DoInsert();
            else if (m_Entity.PersistState == Entity.EntityState.Dirty)
                DoUpdate();
            else if (m_Entity.PersistState == Entity.EntityState.Deleted)
                DoDelete(); 
            else if (m_Entity.PersistState == Entity.EntityState.Loaded)
            {
                // No operation to perform, already loaded
            }
            else
                throw new BaseDBPersistenceException("Unhandled entity state in dbEntity.Save " + m_Entity.PersistState.ToString()); 

            // Also runs for Loaded entities. It is skipped when the insert, update or delete
            // throws, because that exception escapes first.
            m_Entity.OnAfterSave();
            AxTrace.TraceExit();
        }


        /// <summary>
        /// Joins this table to each custom association's table through a comma FROM list and WHERE
        /// equalities. It returns flat custom entities holding the attributes of all the tables.
        /// Each association string reads like "CUST_FK,REGION=Customer.OBID,REGION": the left-hand
        /// columns, then "=", the entity name, ".", and the right-hand columns.
        /// </summary>
        public EntityList CustomAssociationSearch(string WhereClause, string OrderBy, string[] ParamNames, object[] ParamValues, string[] CustomAssociations, int MaxResults, bool AutoEnumDescriptions)
        {
            

            ArrayList attrList = new ArrayList();
            ArrayList entityNames = new ArrayList();
            EntityList documents = new EntityList(0, typeof(DocumentEntity), null);

            // Creates a template instance when none is bound. Unlike Search, this method leaves it
            // in m_Entity afterwards.
            if (m_Entity == null)
                m_Entity = (DocumentEntity)m_EntityType.Assembly.CreateInstance(m_EntityType.FullName);

            
            string selectClause = string.Format(" SELECT {0} ", DBFieldList);
            string fromClause = string.Format(" FROM {0} ", DBTableName); 
            string whereClause = " WHERE ";

            // The root attribute objects themselves go into attrList. That list is the template
            // each result entity is built from.
            foreach (EntityAttribute att in m_Entity.Attributes)
            {
                attrList.Add(att);

                att.Name = att.Name;
            }

            for (int i = 0; i < CustomAssociations.Length; i++)
            {
                string sEntityName = ExtractEntityNameFromCustomAssociation(CustomAssociations[i]);
                entityNames.Add(sEntityName);
                
                // Looks the class up in the root type's assembly and namespace, ignoring case. If
                // no such class exists, CreateInstance yields null and the GetType call two lines
                // on throws.
                DocumentEntity ent = (DocumentEntity)m_EntityType.Assembly.CreateInstance(m_EntityType.Namespace + "." + sEntityName, true);

                string aliasName = sEntityName;

                // The alias is PersistenceInfo.TableAliasName when present, otherwise the entity
                // name. Numbered with i+1, it names both the table alias and the column prefixes.
                PersistenceInfo pInfo = GetPersistenceInfo(ent.GetType()); 
                if (pInfo != null && pInfo.TableAliasName != null)
                    aliasName = pInfo.TableAliasName; 
                
                // For example, association 2 with alias "CU" adds columns such as "CU2.[NAME] as
                // CU2_NAME" and the FROM entry ", Customer CU2". The table is the entity name, not
                // DBTableName.
                selectClause += string.Format(", {0} ", AttributeFieldList((DocumentEntity)ent, i + 1));
                fromClause += string.Format(", {0} {2}{1} ", sEntityName, i+1, aliasName); 
                

                string[] lhColumns = ExtractLHColumnsFromCustomAssociation(CustomAssociations[i]);
                string[] rhColumns = ExtractRHColumnsFromCustomAssociation(CustomAssociations[i]);

                // Each left-hand column needs a right-hand partner. A count mismatch throws before
                // any SQL runs.
                if (lhColumns.Length != rhColumns.Length)
                        throw new BaseDBPersistenceException("Invalid Custom Association Found: " + CustomAssociations[i]);
               
                // join on all specified columns
                for (int j = 0; j < lhColumns.Length; j++)
                {
                    // The first equality follows " WHERE " directly, and later ones are joined
                    // with AND.
                    whereClause += (whereClause == " WHERE ") ? "" : " AND ";
                    // For example, root table "Order" joined to alias "Customer1" on CUST_FK/OBID
                    // adds " Order.CUST_FK = Customer1.OBID ".
                    whereClause += string.Format(" {0}.{1} = {2}{3}.{4} ", DBTableName, lhColumns[j], aliasName, i + 1, rhColumns[j]); 
                }

                // Renames the associated entity's attributes in place to "{alias}{n}_{name}", for
                // example "CU2_name", so that each attribute name matches its column alias.
                foreach (EntityAttribute att in ent.Attributes)
                {
                        attrList.Add(att);

                        // Prefix attribute names with the table alias and number.
                        att.Name = string.Format("{0}{1}_{2}", aliasName, (i+1), att.Name);
                    
                }
                
            }

            string sqlStatement = selectClause + fromClause + whereClause;

            // The caller's condition is always appended with AND, after the join equalities.
            if (WhereClause != null && WhereClause.Trim() != "")
                sqlStatement = sqlStatement + " AND " + WhereClause;

            if (OrderBy != null && OrderBy.Trim() != "")
                sqlStatement = sqlStatement + " ORDER BY " + OrderBy;

            string currAttrName = "";
            IDataReader reader = null;
            try 
            {

                IDbCommand command = CreateCommand(sqlStatement, m_Connection);

                // ParamValues is read by the same index as ParamNames, and null values are sent as
                // DBNull.
                if (ParamNames != null)
                {
                    for (int i = 0; i < ParamNames.Length; i++)
                    {
                        object paramValue = ParamValues[i];
                        if (paramValue == null)
                            paramValue = DBNull.Value;

                        IDataParameter parameter = AddParameter(command, ParamNames[i], paramValue);
                    }
                }
                
                reader = command.ExecuteReader();

                DocumentEntity newEntity = null;
                // A MaxResults of 0 means no limit. Read runs before the limit check, so one extra
                // row is read when the limit stops the loop.
                while (reader.Read() && (MaxResults == 0 || MaxResults > documents.Count))
                {
                    newEntity =  DocumentEntity.CreateCustomEntity((EntityAttribute[])attrList.ToArray(typeof(EntityAttribute)));

                    foreach (EntityAttribute entAttr in newEntity.Attributes)                    
                    {
                       
                        string attrName = entAttr.Name;
                        currAttrName = attrName;
                        // Enum attributes are read from their "_FK" column, matching the name used
                        // in the select list.
                        if (entAttr.AttributeType.BaseType == typeof(Enum))
                        {
                            currAttrName = currAttrName + "_FK";
                        }

                        if (reader[currAttrName] == DBNull.Value)
                        {
                            newEntity.Attributes[attrName].Value = null;
                        }
                        else
                        {
                            // Booleans and Guids are cast, and Int32 and Int64 values are
                            // converted. With AutoEnumDescriptions, types whose name contains
                            // "Enum" are parsed from the stored text. Anything else is stored as
                            // the raw reader value.
                            switch (newEntity.Attributes[attrName].AttributeType.Name)
                            {
                                case "Boolean":
                                    newEntity.Attributes[attrName].Value = (bool)reader[currAttrName];
                                    break;
                                case "Guid":
                                    newEntity.Attributes[attrName].Value = (Guid)reader[currAttrName];
                                    break;
                                case "Int32":
                                    newEntity.Attributes[attrName].Value = Convert.ToInt32(reader[currAttrName]);
                                    break;
                                case "Int64":
                                    newEntity.Attributes[attrName].Value = Convert.ToInt64(reader[currAttrName]);
                                    break;
                                default:
                                    if (AutoEnumDescriptions && (newEntity.Attributes[attrName].AttributeType.Name.IndexOf("Enum") > -1))
                                        newEntity.Attributes[attrName].Value = Enum.Parse(newEntity.Attributes[attrName].AttributeType, reader[currAttrName].ToString()); 
                                    else
                                        newEntity.Attributes[attrName].Value = reader[currAttrName]; 
                                    break;
                            }
                        }
                    }
                    documents.Add(newEntity); 
                }

            }
            catch (Exception ex)
            {
                // The message carries the whole statement and the inner message, to locate failing
                // joins.
                throw new BaseDBPersistenceException("Loading entity from db (CUSTOMSEARCH) " + sqlStatement + "\n" + ex.Message, ex); 
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            // Writes each result's XML to the trace as a warning before returning.
            foreach (DocumentEntity doc in documents)
                AxTrace.TraceWarning(doc.ToXml());
            return documents; 

        }

        /// <summary>
        /// Takes the text between the first "=" and the next "." after it. For example,
        /// "CUST_FK=Customer.OBID" gives "Customer". It returns null for a null string or when
        /// either character is missing.
        /// </summary>
        private string ExtractEntityNameFromCustomAssociation(string CustomAssociation)
        {
            string outClass = null;

            if (CustomAssociation != null && CustomAssociation.IndexOf("=") >= 0 && CustomAssociation.IndexOf(".") >= 0)
            {
                outClass = CustomAssociation.Substring(CustomAssociation.IndexOf("=") + 1);
                outClass = outClass.Substring(0, outClass.IndexOf("."));
            }
            
            return outClass;
        }

        /// <summary>
        /// Splits everything before the first "=" on commas. Spaces are not trimmed.
        /// </summary>
        private string[] ExtractLHColumnsFromCustomAssociation(string CustomAssociation)
        {
            string columns = CustomAssociation.Substring(0, CustomAssociation.IndexOf("="));
            return columns.Split(new char[] {','}); 
             
        }

        /// <summary>
        /// Splits everything after the first "." in the whole string on commas. For the example
        /// above this gives ["OBID"].
        /// </summary>
        private string[] ExtractRHColumnsFromCustomAssociation(string CustomAssociation)
        {
            string columns = CustomAssociation.Substring(CustomAssociation.IndexOf(".") + 1);
            return columns.Split(new char[] {','}); 
        }
        #endregion

        // For subclasses to hook into Save procedures
        protected virtual void DoInsert()
        { 
            // Runs the stored procedure named by InsertSQL. Its parameters are the key and, when
            // versioned, the branch id (no timestamp), followed by one parameter per attribute and
            // one per needed foreign key.
            AxTrace.TraceEnter();
            AxTrace.TraceMessage("Inserting Entity of Type {0}", new object[] { m_EntityType.Name }); 
            try 
            {
                IDbCommand command = CreateCommand(InsertSQL, m_Connection);
                PopulateOBIDParameter (command, true, false, true);
                
                PopulateAttributeParameters(command);
                PopulateKeyParameters(command);

                int rowsAffected = command.ExecuteNonQuery(); 
              
            }
            catch (Exception ex)
            {
                // Wraps the error without the procedure name. DoUpdate includes the name.
                throw new BaseDBPersistenceException(ex);
                
            }
            AxTrace.TraceExit(); 
        }

        protected virtual void DoUpdate()
        { 
            AxTrace.TraceEnter();
            try 
            {
                IDbCommand command = CreateCommand(UpdateSQL, m_Connection);
                // Sends the same parameter set as DoInsert, so the insert and update procedures
                // take identical argument lists.
                PopulateOBIDParameter (command, true, false, true);
            
                PopulateAttributeParameters(command);
                PopulateKeyParameters(command);

                int rowsAffected = command.ExecuteNonQuery(); 
                
            }
            catch (Exception ex)
            {
                throw new BaseDBPersistenceException(UpdateSQL, ex);
            }
            AxTrace.TraceExit();
        }

        protected virtual void DoDelete()
        {
            AxTrace.TraceEnter();
            try 
            {
                IDbCommand command = CreateCommand(DeleteSQL, m_Connection);
                // When versioned, sends the key, the branch id and a timestamp parameter set to
                // DBNull. Attribute and foreign-key parameters are not sent.
                PopulateOBIDParameter(command, true, true, true); 
            

                int rowsAffected = command.ExecuteNonQuery();
              

            }
            catch (Exception ex)
            {
                throw new BaseDBPersistenceException(ex);
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Builds and runs CustomSearch's query and returns the open reader, which the caller must
        /// close. Association names may carry a "[condition]" suffix. m_Entity is replaced by a
        /// fresh instance, and each association gets a template child instance through
        /// AddAssociated.
        /// </summary>
        private IDataReader CustomSearchReader(string sWhere, string[] distinctFields, string sOrderBy, string[] Associations,
            string[] ParamNames, object[] ParamValues, int MaxResults)
        {
            AxTrace.TraceEnter();

            IDataReader reader = null;
            string[] actualAssociations = null;
            if (Associations != null)
                actualAssociations = new string[Associations.Length]; 

            m_Entity = (DocumentEntity)Activator.CreateInstance(m_EntityType);

            // Process associations.
            if (Associations != null)
            {
                for (int i = 0; i < Associations.Length; i++)
                {
                    string sAssociationName = Associations[i];
                    // The extracted condition is discarded here. It is parsed again when the joins
                    // are built.
                    ExtractWhere(ref sAssociationName);
                    
                    actualAssociations[i] = sAssociationName;
                    m_Entity.AddAssociated(sAssociationName);
                }
            }

            // The count check applies only when ParamNames is given. A null ParamNames skips both
            // the check and the parameters.
            if (ParamNames != null && ParamNames.Length != ParamValues.Length)
                throw new BaseDBPersistenceException("Length of ParamNames <> Length of ParamValues");

            // Build the query.
            StringBuilder sb = new StringBuilder(); 
            if (Associations != null)
            {
                sb.Append(string.Format("SELECT {0}", DBFieldList));
                for (int i = 0; i < Associations.Length; i++)
                {
                    string aliasName = actualAssociations[i]; 
                    
                    Association assoc = m_Entity.Associated[aliasName];
                    DocumentEntity assocEnt = (DocumentEntity)m_Entity.Associated[aliasName].AsObject;
					
                    // Columns of association i are aliased "{alias}{i+1}_{COL}".
                    // CreateEntAttributeDBMap looks up exactly these names later.
                    sb.Append(String.Format(", {0}", AttributeFieldList(assocEnt, i + 1)));
                }
                sb.Append(String.Format(" FROM {0}", DBTableName));

                

                for (int i = 0; i < Associations.Length; i++)
                {
                    // pulls the bracketed 'scary where' (statement) out of the association name
                    string where = Associations[i];
                    string whereClause = ExtractWhere(ref where);
                    
                    Association assoc = m_Entity.Associated[where];  // fetch the association by the modified name (where clause removed)

                    string className = assoc.ClassName;

                    
                    DocumentEntity assocEnt = (DocumentEntity)m_Entity.Associated[assoc.Name].AsObject;

                    PersistenceInfo pInfo = GetPersistenceInfo(assocEnt.GetType()); 
                    
                    // uses attribute for alias name else uses class name
                    if (pInfo != null && pInfo.TableAliasName != null)
                        className = pInfo.TableAliasName; 

                    // set up the foreign key association
                    string sForeignKeyName = "";
                    bool bExplicitKey = false;
                    // Searches the child's associations for the non-source one that points back at
                    // the root class by name. Its ForeignKeyName becomes the join column, and a
                    // Composite aggregation selects the reverse join direction.
                    foreach (Association assocTest in assocEnt.Associated)
                    {
                        if (!assocTest.IsSource && (assocTest.ClassName == m_Entity.GetType().Name))
                        {
                            sForeignKeyName = assocTest.ForeignKeyName;
                            if (assocTest.Aggregation == AggregationType.Composite)
                                bExplicitKey = true; 
                            break;
                        }
                    }

                    string roleName = assoc.ClassName;
                    // Non-composite: the child row holds the root key, so "Lines" on "Order" with
                    // FK "Order_FK" gives " LEFT JOIN Line Line1 on Line1.Order_FK=Order.OBID".
                    // Composite: the root row holds "{association}_FK" pointing at the child's
                    // OBID.
                    if (! bExplicitKey)
                    {
                        sb.Append(String.Format(" LEFT JOIN {0} {5}{3} on {5}{3}.{1}={2}.{4}", roleName, sForeignKeyName, DBTableName, (i + 1).ToString(), m_PrimaryKey, className));
                        // A versioned child must also match the root row's BranchId. Otherwise
                        // rows from other branches would join.
                        if (CheckEntityForVersioning(assocEnt.GetType()))
                            sb.Append (String.Format (" and {0}{1}.BranchId={2}.BranchId", className, (i + 1), DBTableName));
                    }
                    else
                    {
                        // We are joining to a child table in a composite, and need to use
                        // a specific foreign key relation.
                        // OBID == composite row OBID, child foreign key = parent OBID.
                        sb.Append(String.Format(" LEFT JOIN {0} {4}{3} on {4}{3}.OBID={2}.{1}", roleName,
                            where + "_FK", DBTableName, (i + 1).ToString(), className));
                        if (CheckEntityForVersioning(assocEnt.GetType()))
                            sb.Append(String.Format(" and {0}{1}.BranchId={2}.BranchId", className, (i + 1), DBTableName));
                    }

                    // The bracketed condition is qualified with the join alias and added to the ON
                    // clause. For example, "Lines[ACTIVE=1]" adds " AND Line1.ACTIVE=1".
                    if (whereClause != "")
                        sb.Append(String.Format(" AND {0}{1}.{2}", className, (i+1).ToString(), whereClause));


                }
            }
            else
            {
                if (distinctFields == null)
                    sb.Append(String.Format("SELECT {0} FROM {1}", DBFieldList, DBTableName));
                else
                {
                    // DISTINCT is used only when there are no associations, and selects just the
                    // named attributes, with no key column.
                    sb.Append(String.Format("SELECT DISTINCT {0} FROM {1}", FilteredDBFieldList(distinctFields), DBTableName));
                }

            }

            bool bHasWhere = false;
            // A versioned root type is restricted to the BranchID of the freshly created m_Entity.
            // That value is written into the SQL text rather than passed as a parameter.
            if (CheckEntityForVersioning(m_EntityType))
            {
                // History Addition
                sb.Append(String.Format(" WHERE {0}.BranchId = {1}", DBTableName, m_Entity.OID.BranchID));
                bHasWhere = true; 
            }

            // The caller's condition is joined with AND when the branch filter already opened the
            // WHERE.
            if (sWhere != null && sWhere.Length > 0)
            {
                if (bHasWhere)
                    sb.Append(" AND " + sWhere);
                else
                    sb.Append(" WHERE " + sWhere); 
            }

            if (sOrderBy != null && sOrderBy.Length > 0)
                sb.Append(" ORDER BY " + sOrderBy);

            try 
            {

                IDbCommand command = CreateCommand(sb.ToString(), m_Connection); 
                if (ParamNames != null)
                {
                    for (int i = 0; i < ParamNames.Length; i++)
                    {
                        object paramValue = ParamValues[i];
                        if (paramValue == null)
                            paramValue = DBNull.Value;

                        IDataParameter param = AddParameter(command, ParamNames[i], paramValue); 
                    }
                }


                // No finally here, so the reader stays open on success. CustomSearch closes it.
                reader = command.ExecuteReader(); 
            }
            catch (Exception ex)
            {
                throw new BaseDBPersistenceException("Loading entity from db (CUSTOMSEARCHREADER) " + sb.ToString() + "\n" + ex.Message, ex); 
            }

            AxTrace.TraceExit();

            return reader; 
       }
      
		// For a simple search on attributes.
		public EntityList CustomSearch(string sWhere, string[] distinctFields, string sOrderBy, string[] Associations,
			string[] ParamNames, object[] ParamValues, int MaxResults)
		{
			EntityList documents = null;
            AxTrace.TraceEnter();
            IDataReader reader = null;
			try 
			{
                // Strips any "[condition]" from the association names. The plain names are what
                // GetAssociatedType and Associated lookups expect.
                string[] actualAssociations = null;
                if (Associations != null)
                    actualAssociations = new string[Associations.Length];

                // Process associations.
                if (Associations != null)
                {
                    for (int i = 0; i < Associations.Length; i++)
                    {
                        string sAssociationName = Associations[i];
                        ExtractWhere(ref sAssociationName);

                        actualAssociations[i] = sAssociationName;
                    }
                }

				// Create the list object to disconnect from the database.
                documents = new EntityList(0, m_EntityType, null); 

				// load data from the database and add into the list
                reader = CustomSearchReader(sWhere, distinctFields, sOrderBy, Associations, ParamNames, ParamValues, MaxResults);
                // Create a map of attribute column names - faster to load
                ArrayList lstMaps = CreateAttributeDBMap(reader, Associations);
				// MaxResults counts root entities, not rows. Further rows for an already loaded
				// root still add children and do not count.
				while (reader.Read() && (MaxResults == 0 || MaxResults > documents.Count))
				{

                    // create or fetch composite key, so we can combine and de-dup (hopefully) child
                    // entities!  This code does a search for an equal entity in the overall results, but
                    // it is a linear search.  This is ok as long as result set sizes are reasonably small
                    bool loadEntity = false;
                    DocumentEntity entity = null; 
                    Guid obid = Guid.NewGuid();
                    // Without DISTINCT, a join returns one row per child, so rows are grouped by
                    // root OBID and FindEntity, a linear search, reuses the root loaded earlier.
                    // With DISTINCT no key is selected, so each row becomes a new entity.
                    if (distinctFields == null) 
                    {
                        // Composite number 0 stands for the root. Its OBID ordinal comes from slot
                        // 0 of map 0.
                        obid = ReadCompositeOBID(m_EntityType, reader, lstMaps, 0);
                        entity = documents.FindEntity(new OID(obid.ToString()));
                        
                        if (entity == null)
                            loadEntity = true; 
                    }
                    else
                        loadEntity = true; 

                    if (loadEntity)
                    {
                        entity = CreateTypedEntity();


                        // For each composite instance read by the CustomSearchDataReader, we
                        // map the corresponding result values to the attributes of each composite (row) object.
                        // This code tracks the map for each result set instance for each composite object (row instance).
                        if (distinctFields == null)
                        {
                            PopulateAttributesFromReader((Entity)entity, reader, lstMaps);
                            PopulateKeysFromReader(entity, reader);
                        }
                        else
                        {
                            // In DISTINCT mode only the listed attributes are read, and foreign
                            // keys are not read at all.
                            PopulateAttributesFromReader((Entity)entity, reader, 0, lstMaps, distinctFields); 
                        }
                        entity.OnAfterLoad(false);

                        documents.Add(entity); 
                    }

                    // Now check the associations
                    if (Associations != null)
                    {
                        for (int i = 0; i < Associations.Length; i++)
                        {
                            // Entity type
                            DocumentEntity assocEnt = null;
                            Type assocType = entity.GetAssociatedType(actualAssociations[i]);

                            // Association i uses map slot i+1. A Guid.Empty result, which is what
                            // a LEFT JOIN without a match reads as, skips the child.
                            obid = ReadCompositeOBID(assocType, reader, lstMaps, i+1);
                            if (obid != Guid.Empty)
                            {

                                // Looks for the child in this parent's own list, so a child
                                // repeated across rows is added only once.
                                assocEnt = entity.Associated[actualAssociations[i]].AsList.FindEntity(new OID(obid.ToString()));

                                if (assocEnt == null)
                                {
                                    assocEnt = entity.CreateAssociated(actualAssociations[i]);
                                    PopulateAttributesFromReader((Entity)assocEnt, reader, i + 1, lstMaps);
                                    PopulateKeysFromReader(assocEnt, reader, i + 1);
                                    entity.AddAssociated(actualAssociations[i], assocEnt); 
                                }

                                // Runs whenever the child appears in a row, including for a child
                                // loaded from an earlier row.
                                assocEnt.OnAfterLoad(false);
                                    
                            }
                        }
                    }


				}

			}

			catch (Exception ex)
			{
                throw new BaseDBPersistenceException("Loading entity from db (CUSTOMSEARCH)\n" + ex.Message, ex); 
			}
            finally
            {
                if (reader != null)
                    reader.Close(); 
                // Resets the binding even on failure, just as Search does.
                m_Entity = null; 
            }

            AxTrace.TraceExit();

			return documents;
		}

        #region New Common Search
        /// <summary>
        /// Builds one SELECT from an EntityQuery: the root type, a tree of QueryAssociations linked
        /// by alias and source alias, plus conditions, parameters and ordering. Joined rows are
        /// then folded into a tree of de-duplicated entities.
        /// </summary>
        public EntityList ExecuteQuery(EntityQuery query)
        {
            AxTrace.TraceEnter();
            EntityList returnList = null;
            
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT ");

            // Rebinds the mapper to the query's root type. SetPersistenceInfo is not called here,
            // so the key name, alias and versioning flag still come from the type given at
            // construction.
            m_EntityType = query.RootType;
            m_Entity = (DocumentEntity)Activator.CreateInstance(query.RootType); 
            
            Hashtable nodesCache = new Hashtable();
            // Builds a template instance for every association alias, keyed in nodesCache.
            // Hashtable.Add throws if two associations share an alias.
            CreateAssociatedEntities(nodesCache, m_Entity, null, query.Associations); 

            // Add the list of fields and attributes to the list.
            sb.Append(DBFieldList);

            foreach (QueryAssociation assoc in query.Associations)
            {
                DocumentEntity ent = (DocumentEntity)nodesCache[assoc.Alias]; 
                sb.Append(", ");
                // Columns of each association are aliased "{alias}_{COL}", which
                // ReadEntityQueryResults reads back.
                sb.Append(AttributeFieldList(ent, assoc.Alias));
            }

            // Add the from clause.
            sb.Append(" FROM ");
            sb.Append(DBTableName);

            
            string sAssociationWheres = "";
            // Add the join list to the where
            ArrayList additionalParams = new ArrayList();
            ArrayList paramValues = new ArrayList(); 

            foreach (QueryAssociation assoc in query.Associations)
            {
                DocumentEntity ent = (DocumentEntity)nodesCache[assoc.Alias];

                // This rigmarole is required as the names of all the relationships are uncircumcized (i.e. have arbitrary
                // text appended to them to distinguish even simple association names between different objects)
                // role name is not always filled in otherwise you'd have to script them often
                
                // A side effect is the potential proliferation of circular relations with retyping paths are followed in a liveForm, as each 
                // retyping will create a different association from a parent object

                Association roleAssoc = ent.Associated[assoc.RoleName, false, assoc.SourceClass.Name];

                // roleAssoc is the child's association for RoleName seen from SourceClass. When it
                // exists, its ForeignKeyName is the join column and a Composite aggregation flips
                // the join direction. When it doesn't, the key name stays empty.
                string sForeignKeyName = "";
                bool bExplicitKey = false;
                // Joins hang off the source alias. Root-level associations have no source alias,
                // so they use the source class name, which must equal the root's table name.
                string sSource = assoc.SourceClass.Name;
                if (assoc.SourceAlias != null)
                    sSource = assoc.SourceAlias; 

                if (roleAssoc != null)
                {
                    sForeignKeyName = roleAssoc.ForeignKeyName;
                    if (roleAssoc.Aggregation == AggregationType.Composite)
                        bExplicitKey = true; 
                }

                string sClass = ent.GetType().Name;
                if (!bExplicitKey)
                {
                    // For example, alias "L" from source "Order" with FK "Order_FK" gives " LEFT
                    // JOIN Line L ON L.Order_FK=Order.OBID". The key column is the literal "OBID",
                    // and the table is the class name without any "H_" prefix.
                    sb.Append(String.Format(" LEFT JOIN {0} {1} ON {1}.{3}={2}.{4}", sClass, assoc.Alias, sSource, sForeignKeyName, "OBID"));
                    if (CheckEntityForVersioning(ent.GetType()))
                        sb.Append(String.Format(" AND {0}.BranchId={1}.BranchId", assoc.Alias, sSource)); 
                }
                else
                {
                    // We are joining to a child table in a composite, and need to use
                    // a specific foreign key relation.
                    // OBID == composite row OBID, child foreign key = parent OBID.
                    sb.Append(String.Format(" LEFT JOIN {0} {1} on {1}.OBID={2}.{3}", sClass, assoc.Alias, sSource,
                        assoc.RoleName + "_FK"));
                    if (CheckEntityForVersioning(ent.GetType()))
                        sb.Append(String.Format(" and {0}.BranchId={1}.BranchId", assoc.Alias, sSource));
                }

                // Association conditions go into the main WHERE, not the ON clause. They therefore
                // drop whole result rows, including root rows with no matching child.
                if (assoc.Where != null && assoc.Where.Length > 0)
                {
                    if (sAssociationWheres.Length > 0)
                        sAssociationWheres += " AND ";

                    sAssociationWheres += assoc.Where; 
                }

                // Each association's parameters are appended after the query-level ones. A count
                // mismatch within one association throws, and the message names the source class
                // and role.
                if (assoc.Parameters != null && ((object[])assoc.ParameterValues).Length > 0)
                {
                    if (assoc.Parameters.Length != ((object[])assoc.ParameterValues).Length)
                        throw new BaseDBPersistenceException("Length of Parameters <> Length of ParameterValues in QueryAssociation " + assoc.SourceClass.ToString() + " to " + assoc.RoleName);
                    additionalParams.AddRange(assoc.Parameters);
                    paramValues.AddRange((object[])assoc.ParameterValues);
                }
            }


            if (query.Parameters != null && query.Parameters.Length != ((object[])query.ParameterValues).Length)
                throw new BaseDBPersistenceException("Length of ParamNames <> Length of ParamValues");
			
			bool bHasWhere = false;
			// The WHERE clause is assembled in a fixed order: branch filter, then query.Where,
			// then the association conditions. Each part opens the WHERE or adds AND depending on
			// bHasWhere.
			if (CheckEntityForVersioning(m_EntityType))
            {
                // History Addition
                sb.Append(String.Format(" WHERE {0}.BranchId={1} ", DBTableName, m_Entity.OID.BranchID));
                bHasWhere = true; 
            }

			if (!string.IsNullOrEmpty(query.Where))
			{
				if (!bHasWhere)
					sb.Append (" WHERE "); 
				else
					sb.Append (" AND "); 

				sb.Append (query.Where); 
				bHasWhere = true; 
			}
			


            if (!string.IsNullOrEmpty(sAssociationWheres))
            {
                if (!bHasWhere)
                    sb.Append (" WHERE "); 
                else
                    sb.Append (" AND ");

                sb.Append(sAssociationWheres);
                bHasWhere = true; 
            }

            if (query.OrderBy != null && query.OrderBy != "")
                sb.Append(" ORDER BY " + query.OrderBy);

            IDataReader reader = null;

            
            try
            {
                IDbCommand command = CreateCommand(sb.ToString(), m_Connection);

                
                // Query parameters are bound first and association parameters after them. Null
                // values are sent as DBNull in both cases.
                if (query.Parameters != null)
                {
                    for (int i = 0; i < query.Parameters.Length; i++)
                    {
                        object paramValue = ((object[])query.ParameterValues)[i];
                        if (paramValue == null)
                            paramValue = DBNull.Value;

                        IDataParameter param = AddParameter(command, query.Parameters[i], paramValue);
                    }
                }

                if (additionalParams.Count > 0)
                {
                    for (int i = 0; i < additionalParams.Count; i++)
                    {
                        object paramValue = paramValues[i];
                        if (paramValue == null)
                            paramValue = DBNull.Value;

                        IDataParameter param = AddParameter(command, (string)additionalParams[i], paramValue);
                    }
                }
                reader = command.ExecuteReader(); 
            }
            catch (Exception ex)
            {
                throw new BaseDBPersistenceException("Loading entity from db (EXECUTEQUERY) " + sb.ToString() + "\n" + ex.Message, ex); 
            }

            // Create the result list.
            returnList = new EntityList(0, m_EntityType, null);

            
            try
            {

                // MaxEntities counts distinct root entities, and 0 means no limit.
                while (reader.Read() && (query.MaxEntities == 0 || query.MaxEntities > returnList.Count))
                {
                    bool loadEntity = false;
                    DocumentEntity entity = null;
                    // With no map and composite number 0, the OBID is looked up by m_PrimaryKey
                    // alone. A missing or null column yields Guid.Empty.
                    Guid obid = ReadCompositeOBID(m_EntityType, reader, null, 0);
                    entity = returnList.FindEntity(new OID (obid.ToString()));
                    if (entity == null)
                    {
                        entity = CreateTypedEntity();
                        loadEntity = true;
                    }

                    if (loadEntity)
                    {
                        PopulateAttributesFromReader((Entity)entity, reader);
                        PopulateKeysFromReader(entity, reader);
                        entity.OnAfterLoad(false);

                        returnList.Add(entity);
                    }

                    // Runs for every row, including rows whose root was already loaded. Children
                    // from each joined row therefore reach their parent.
                    ReadEntityQueryResults(reader, entity, null, query.Associations);

                }
            }
            finally
            {
                // Closes the reader. Unlike CustomSearch, m_Entity keeps the template root
                // afterwards.
                reader.Close();
            }

            AxTrace.TraceExit(); 
            return returnList;
        }

        /// <summary>
        /// Walks the association tree recursively. At each level it handles the associations whose
        /// SourceAlias matches the parent's alias, compared case-insensitively, or those with no
        /// SourceAlias at the root level.
        /// </summary>
        private void ReadEntityQueryResults(IDataReader reader, DocumentEntity Parent, string ParentAlias, QueryAssociationList qas)
        {
            string sParentAlias = null;

            if (ParentAlias != null)
                sParentAlias = ParentAlias.ToUpper();

            
            // Lookup the associations that have this source, and retrieve them ...
            foreach (QueryAssociation subAssoc in qas)
            {

                if ((sParentAlias == null && subAssoc.SourceAlias == null)
                    || (subAssoc.SourceAlias != null && subAssoc.SourceAlias.ToUpper() == sParentAlias))
                {
                    // Reads the child key from the "{alias}_{key}" column. Guid.Empty means the
                    // LEFT JOIN found no row for this parent.
                    Guid subOBID = ReadAliasOBID(Parent.GetAssociatedType(subAssoc.RoleName), reader, null, subAssoc.Alias);
                    if (subOBID != Guid.Empty)
                    {
                        DocumentEntity subEnt = null;
                        // Searches only this parent's list for the child, so the same child under
                        // different parents is loaded separately.
                        subEnt = Parent.Associated[subAssoc.RoleName].AsList.FindEntity(new OID(subOBID.ToString()));
                        if (subEnt == null)
                        {
                            subEnt = Parent.CreateAssociated(subAssoc.RoleName);

                            PopulateAttributesFromReader((Entity)subEnt, reader, subAssoc.Alias, null, null);
                            PopulateKeysFromReader(subEnt, reader, subAssoc.Alias);
                            Parent.AddAssociated(subAssoc.RoleName, subEnt);
                        }
                        // Recurses before OnAfterLoad, so grandchildren are attached by the time
                        // the child's load hook runs.
                        ReadEntityQueryResults(reader, subEnt, subAssoc.Alias, qas);
                        subEnt.OnAfterLoad(false);
                    }

                }

            }

        }

        #endregion

        #endregion
        /// <summary>
        /// Defaults to qualifying column names with DBTableName.
        /// </summary>
        protected string FieldList(DocumentEntity ent, string sPrefix, bool bUpdate)
        {
            return FieldList(ent, sPrefix, bUpdate, true); 
        }

		/// <summary>
		/// A prefix of " " means column mode; any other prefix means parameter mode. bUpdate
		/// produces "column=parameter" pairs and leaves out the key. The order is always key,
		/// BranchId, attributes, foreign keys, so the column and parameter lists line up one to
		/// one.
		/// </summary>
		protected string FieldList(DocumentEntity ent, string sPrefix, bool bUpdate, bool bIncludeTableName)
		{ 
            AxTrace.TraceEnter(); 
			StringBuilder sb = new StringBuilder();
            string tableDot = DBTableName + "."; 
            if (!bIncludeTableName)
                tableDot = ""; 
            
            // Add the OBID and/or BranchID 
            
			if (!bUpdate && !string.IsNullOrWhiteSpace (m_PrimaryKey))
			{
				// Column mode gives "Order.OBID", and parameter mode gives "@inOBID".
				if (sPrefix == " ")
					sb.Append(String.Format("{0}{1}", tableDot, m_PrimaryKey));
				else
					sb.Append(String.Format("{0}{2}{1}", sPrefix, m_PrimaryKey, m_StoredProcParameterPrefix));
			}

            if (m_IsVersioned)
            {
                // In update mode the branch pair opens the list without a comma. In the other
                // modes it follows the key after a comma.
                if (bUpdate) // If doing an update, mark branch.
                    sb.Append(string.Format ("{0}BRANCHID={1}{2}BRANCHID", tableDot, sPrefix, m_StoredProcParameterPrefix)); 
                else if (sPrefix == " ")
                    sb.Append(String.Format(", {0}BRANCHID", tableDot));
                else
                    sb.Append(String.Format(", {0}{1}BRANCHID", sPrefix, m_StoredProcParameterPrefix));
            }

			// Add the attribute list.
            
			foreach (EntityAttribute attribute in ent.Attributes)
			{
				if (sb.Length > 0)
					sb.Append(", ");
                
				// Each attribute contributes one expression from GetAttributeSQL, in the entity's
				// attribute order.
				sb.Append(GetAttributeSQL(attribute, sPrefix, tableDot, bUpdate)); 
			}
			
            // Add the foreign key list.
            
			foreach (Association assoc in ent.Associated)
				if (NeedsForeignKey (assoc))
				{
					// Column mode uses ForeignKeyName, and parameter mode uses the prefix plus
					// FKRoleName. For example, FK "CUSTOMER_FK" with role "CUSTOMER" gives
					// "@inCUSTOMER", and in update mode "Order.CUSTOMER_FK=@inCUSTOMER".
					string fkParamName = assoc.ForeignKeyName;
					if (sPrefix != " ")
						fkParamName = m_StoredProcParameterPrefix + assoc.FKRoleName;
					
					if (sb.Length > 0)
						sb.Append(", ");
					
					if (bUpdate)
						sb.Append(String.Format("{2}{3}={1}{0}", fkParamName, sPrefix, tableDot, assoc.ForeignKeyName));
					else
					{
						if (sPrefix == " ")
							sb.Append(String.Format("{0}{1}", tableDot, fkParamName));
						else
							sb.Append(String.Format("{0}{1}", sPrefix, fkParamName));
					}
				}

            AxTrace.TraceExit(); 
            return sb.ToString();
		}

		// Get the SQL expression for an attribute.
		private string GetAttributeSQL(EntityAttribute attr, string sPrefix, string sTablePrefix, bool bUpdate)
		{
			// Non-enum columns are written in brackets, while enum columns are bare and end in
			// "_FK". For example, update mode gives "Order.[AMOUNT]=@inAMOUNT" and
			// "Order.STATUS_FK=@inSTATUS", and column mode gives "Order.[AMOUNT]" and
			// "Order.STATUS_FK".
			Type enumType = Type.GetType("System.Enum");
		    string expr = "";
			if (!attr.AttributeType.BaseType.Equals(enumType))
			{
				// Non enumeration attribute.
                string strAttrName;
				if (sPrefix == " ")
					strAttrName = DBAttrName(attr);
				else
					strAttrName = DBParameterName(attr); 
                // The column name is always DBAttrName. strAttrName is the parameter name in
                // parameter mode, and parameter names never carry "_FK".
                string db = DBAttrName(attr);
                
				if (bUpdate)
					expr = String.Format("{2}[{3}]={1}{0}", strAttrName, sPrefix, sTablePrefix, db);
				else
				{
                    if (sPrefix == " ")
                        expr = String.Format("{0}[{1}]", sTablePrefix, db); 
                    else
                        expr = String.Format("{0}{1}", sPrefix, strAttrName); 
				}
			}
			else
			{
				// Enumeration attribute.
                string strAttrName;
				if (sPrefix == " ")
					strAttrName = DBAttrName(attr);
				else
					strAttrName = DBParameterName(attr); 
				
				if (bUpdate)
					expr = string.Format ("{2}{3}={1}{0}", strAttrName, sPrefix, sTablePrefix, DBAttrName(attr)); 
				else
				{
					if (sPrefix == " ")
                        expr = string.Format("{0}{1}", sTablePrefix, strAttrName); 
					else
                        expr = string.Format("{0}{1}", sPrefix, strAttrName); 
				}
			}

            return expr;
		}

		/// <summary>
		/// Builds the name with the prefix and no "_FK". For example, "_amount" gives "inAMOUNT".
		/// PopulateAttributeParameters uses it so that the parameters match DBParameterList.
		/// </summary>
		protected string DBParameterName(EntityAttribute attr)
		{
			string outName = attr.Name.ToUpper();
			if (outName.StartsWith("_"))
				outName = outName.Remove(0, 1);
			
			outName = m_StoredProcParameterPrefix + outName;
			
			return outName;
		}

        /// <summary>
        /// Builds the select list for one joined entity. With an alias, every column is written
        /// "{alias}.[COL] as {alias}_{COL}". Without one, attributes and foreign keys are qualified
        /// by the class name with no AS, while the key uses ShortAlias or the class name.
        /// </summary>
        protected string AttributeFieldList(DocumentEntity ent, string Alias)
        {
            StringBuilder sb = new StringBuilder();
            string clsName = ent.GetType().Name;
            Type enumType = Type.GetType("System.Enum");
            string sNameAlias = Alias;

            // The sibling mapper is only consulted for PrimaryKeyName and ShortAlias. Assigning
            // InnerEntity does not rerun SetPersistenceInfo, so both values are whatever that
            // mapper's constructor set.
            BaseDBEntity dbEnt = CreateDBEntity(GetType()); 
            dbEnt.InnerEntity = ent; 
            if (Alias == null && dbEnt.ShortAlias != null)
                sNameAlias = dbEnt.ShortAlias;
            else if (Alias == null)
                sNameAlias = clsName;
            
            // Always need to add the obid to a composite for de-duplication
            sb.Append(string.Format("{0}.{1} as {0}_{1}", sNameAlias, dbEnt.PrimaryKeyName)); 
			
            // Non-enum attributes come first, then enums, then foreign keys. The readers find
            // columns by name, so this ordering is not what maps the values.
            foreach (EntityAttribute attr in ent.Attributes)
            {
                if (!attr.AttributeType.BaseType.Equals(enumType))
                {
                    // always write non-enum attributes
                    string strAttrName = DBAttrName(attr); // the db column name
                    if (Alias != null)
                        sb.Append(string.Format(", {0}.[{1}] as {0}_{1}", sNameAlias, strAttrName));
                    else
                    {
                        sb.Append(string.Format(", {0}.[{1}]", clsName, strAttrName));
                    }
                }

            }

            // Enumerations
            // ----------------
            foreach (EntityAttribute attr in ent.Attributes)
            {
                if (attr.AttributeType.BaseType.Equals(enumType))
                {
                    if (Alias != null)
                        sb.Append(String.Format(", {0}.{1} as {0}_{1}", sNameAlias, DBAttrName(attr)));
                    else
                        sb.Append(String.Format(", {0}.{1}", clsName, DBAttrName(attr)));
                }
            }

			foreach (Association assoc in ent.Associated)
				if (NeedsForeignKey (assoc))
				{
					string strAttrName = assoc.ForeignKeyName; 
					if (Alias != null)
						sb.Append (String.Format (", {0}.{1} as {0}_{1}", sNameAlias, strAttrName)); 
					else
						sb.Append (String.Format (", {0}.{1}", clsName, strAttrName)); 
				}
			
            return sb.ToString(); 

        }

        protected string AttributeFieldList(DocumentEntity ent, int CompositeNumber)
        {
            // Composite number 0 gives a null alias, which selects the unaliased form.
            return AttributeFieldList((DocumentEntity)ent, AliasFromComposite(ent, CompositeNumber));
        }

        private static string AliasFromComposite(Entity ent, int CompositeNumber)
        {
            return AliasFromComposite(ent.GetType(), CompositeNumber); 
        }

        /// <summary>
        /// For example, TableAliasName "CU" with number 2 gives "CU2". Type "Customer" without
        /// PersistenceInfo and number 1 gives "Customer1", and number 0 gives null.
        /// </summary>
        private static string AliasFromComposite(Type typ, int CompositeNumber)
        {
            PersistenceInfo pInfo = GetPersistenceInfo(typ); 
            if (CompositeNumber != 0)
            {
                if (pInfo != null && pInfo.TableAliasName != null)
                    return string.Format("{0}{1}", pInfo.TableAliasName, CompositeNumber.ToString());
                else
                    return string.Format("{0}{1}", typ.Name, CompositeNumber.ToString());
            }
            else
                return null;

            
        }


        // Set parameters from the entity.
        protected virtual void PopulateOBIDParameter(IDbCommand cmd, bool bIncludeBranchID, bool bIncludeTimeStamp, bool bUseNullTimeStamp)
        {
            // The key parameter is a Guid named prefix plus key, for example "inOBID". For
            // non-versioned entities it is the only parameter, whatever the flags say. For
            // versioned ones the flags add the branch id and a timestamp, which is either DBNull
            // or OID.DateTime.
            AxTrace.TraceEnter();
            // OBID
            IDataParameter parameter = AddParameter(cmd, string.Format ("{1}{0}", m_PrimaryKey, m_StoredProcParameterPrefix), DbType.Guid);
            parameter.Value = m_Entity.OID.OBID;

			string strBranchIDName = m_StoredProcParameterPrefix + "BRANCHID"; 
			string strTimestampName = m_StoredProcParameterPrefix + "TIMESTAMP"; 
            if (m_IsVersioned & bIncludeBranchID)
                AddParameter(cmd, strBranchIDName, DbType.Int32).Value = m_Entity.OID.BranchID;
            if (m_IsVersioned & bIncludeTimeStamp)
            {
                if (bUseNullTimeStamp)
                    AddParameter (cmd, strTimestampName, DbType.Time).Value = DBNull.Value; 
                else
                    AddParameter (cmd, strTimestampName, DbType.Time).Value = m_Entity.OID.DateTime; 
            }

            AxTrace.TraceExit(); 
        }

        // Set additional parameters.
        private void PopulateAttributeParameters(IDbCommand cmd)
		{
            // Adds one parameter per attribute, named by DBParameterName, in attribute order. A
            // null value is always sent as DBNull, whatever the type.
            AxTrace.TraceEnter(); 
            try 
			{
				foreach (EntityAttribute attr in m_Entity.Attributes)
				{
			        // Create the parameter.
                    IDataParameter parameter = AddParameter(cmd, DBParameterName(attr), attr); 

					// Populate it with the value from the attribute.
					if (attr.Value == null)
					{
						switch (attr.AttributeType.Name)
						{
							case "DateTime":
							    case "Boolean":
								parameter.Value = DBNull.Value;
								break;
							default:
								if (attr.AttributeType.Name.IndexOf ("Enum") >= 0)
								{
									parameter.Value = DBNull.Value; 
								}
								else
								{
									parameter.Value = DBNull.Value; 
								}
								break;
						}
					}
					else
					{
						// Currency is sent as a double, enum types as their int value, and byte
						// arrays, Guids and booleans unchanged. An empty string is sent as DBNull,
						// so it is stored as NULL.
						switch (attr.AttributeType.Name)
						{
                            case "byte[]":
                            case "Byte[]":
                                parameter.Value = attr.Value; 
                                break; 

						case "Currency":
							parameter.Value = (double)(Garvidor.Common.BaseEntities.Currency)attr.Value; 
							break;
						case "Guid":
							parameter.Value = (Guid)attr.Value;
							break;
                   
						case "Boolean":
							parameter.Value = (bool)attr.Value;
							break; 
						case "String":
								if ((string)attr.Value == "")
								{
									parameter.Value = DBNull.Value;
								}
								else
								{
									parameter.Value = attr.Value;
								}
								break;
							default:
								if (attr.AttributeType.Name.IndexOf ("Enum") >= 0)
								{
									parameter.Value = (int)attr.Value;
								}
								else
								{
                                    parameter.Value = attr.Value; 
								}
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any conversion failure, such as a bad cast of the value, is wrapped without
				// naming the attribute.
				throw new BaseDBPersistenceException(ex);
			}
            AxTrace.TraceExit(); 
		}

        // Reads the OBID for an entity with a given alias
        private Guid ReadAliasOBID(Type entType, IDataReader reader, int[] map, string Alias)
        {
            // Finds the key column in one of three ways: slot 0 of the map; the "{Alias}_{key}"
            // column, which throws if absent; or the bare key column, where a missing column is
            // caught and yields Guid.Empty.
            Guid retVal = Guid.Empty;
            
            int attrOrdinal = 0;
            bool bOrdinalExceptionOccured = false; 

            if (map != null)
                attrOrdinal = map[0];
            else
            {
                if (Alias != null)
                    attrOrdinal = reader.GetOrdinal(Alias + "_" + m_PrimaryKey);
                else
                {
                    try 
                    {
                        attrOrdinal = reader.GetOrdinal(m_PrimaryKey);
                    }
                    catch
                    {
                        bOrdinalExceptionOccured = true; 
                    }
                }
            }

            // OBID
            if ((!reader.IsDBNull(attrOrdinal)) && (! bOrdinalExceptionOccured))
            {
                // Only a value that is actually a Guid is returned. Any other type leaves
                // Guid.Empty.
                if (typeof(Guid).IsInstanceOfType(reader.GetValue(attrOrdinal)))
                {
                    retVal = (Guid)reader.GetValue(attrOrdinal);
                }
            }

            return retVal; 

        }

        // Reads OBID for an entity within a composite
        private Guid ReadCompositeOBID(Type entType, IDataReader reader, ArrayList lstMaps, int CompositeEntityNumber)
        {
            // The composite number chooses both the alias and the map slot, with index 0 for the
            // root and i+1 for association i.
            string Alias = AliasFromComposite(entType, CompositeEntityNumber);
            int[] map = null;
            if (lstMaps != null)
                map = (int[])lstMaps[CompositeEntityNumber];
            
            return ReadAliasOBID(entType, reader, map, Alias); 
        }


		// Create an array of column ids corresponding to the map of
		// Column ids to attribute names.	
        private int[] CreateEntAttributeDBMap(IDataReader reader, DocumentEntity ent, int CompositeEntityNumber)
        {
            // Slot 0 holds the key ordinal, and slots 1 to n hold the attribute ordinals in
            // attribute order. There are no slots for BranchId or foreign keys.
            int[] lstMaps = new int[ent.Attributes.Count + 1];
			string Alias = null;
            Alias = AliasFromComposite (ent, CompositeEntityNumber); 
			
            int i = 0;
            try 
            {
                // OBID
                lstMaps[0] = 0; 
                if (CompositeEntityNumber > 0)
                    lstMaps[0] = reader.GetOrdinal(string.Format("{0}_{1}", Alias, m_PrimaryKey));
                else
                    lstMaps[0] = reader.GetOrdinal(m_PrimaryKey);
            }
            catch (Exception)
            {
            }
			
            // Attributes
            foreach (EntityAttribute attr in ent.Attributes)
			{
				// The index ++i is evaluated before GetOrdinal runs, so a missing column leaves
				// that slot at 0 without shifting the later slots out of line.
				try
				{
					if (Alias != null)
						lstMaps[++i] = reader.GetOrdinal(Alias + "_" + DBAttrName(attr));
					else
						lstMaps[++i] = reader.GetOrdinal(DBAttrName(attr));
				}
				catch (Exception)
				{

				}
			}

			return lstMaps;
        }

        
		// For a composite, we create an array of integers that maps the non-enum attributes
		// of all compositions so we can rapidly map the results to each
		// object.
		private ArrayList CreateAttributeDBMap(IDataReader reader, string[] Associations)
		{
			// List index 0 maps the root, and index i+1 maps association i. This matches the
			// composite numbers passed to ReadCompositeOBID and PopulateAttributesFromReader.
			ArrayList lstMaps = new ArrayList();
            DocumentEntity ent = CreateTypedEntity();
			// Item 1
            int[] map = CreateEntAttributeDBMap(reader, ent, 0);
            lstMaps.Add(map);

            if (Associations != null)
            {
                for (int i = 0; i < Associations.Length; i++)
                {
                    string assocName = Associations[i];
                    ExtractWhere(ref assocName);

                    // The associated instance is a template, used only to get the attribute order
                    // for the map.
                    DocumentEntity assocEnt = ent.AddAssociated(assocName);
                    int[] assocMap = CreateEntAttributeDBMap(reader, assocEnt, i+1); 
                    lstMaps.Add(assocMap); 
                    
                }
            }
			return lstMaps;
		}
		
    	// Entity
		private void PopulateAttributesFromReader(Entity ent, IDataReader reader)
		{ 
            PopulateAttributesFromReader(ent, reader, 0, null, null); 
		}

    	// Entity
		private void PopulateAttributesFromReader(Entity ent, IDataReader reader, ArrayList lstMaps)
		{
			PopulateAttributesFromReader(ent, reader, 0, lstMaps, null);
		}


		// Composite
        private void PopulateAttributesFromReader(Entity ent, IDataReader reader, int CompositeEntityNumber, ArrayList lstMaps)
		{
            PopulateAttributesFromReader(ent, reader, CompositeEntityNumber, lstMaps, null);
        }

		private void PopulateAttributesFromReader(Entity ent, IDataReader reader, int CompositeEntityNumber, ArrayList lstMaps, string[] distinctFields)
		{
			// Resolves the composite number to an alias and a map. For example, 0 means no alias
			// and map 0.
			string Alias = AliasFromComposite(ent, CompositeEntityNumber);
			int[] map = null;
			if (lstMaps != null)
				map = (int[])lstMaps[CompositeEntityNumber];
			
			PopulateAttributesFromReader(ent, reader, Alias, map, distinctFields); 
		}

		/// <summary>
		/// Sets the OBID first. Then, for the root only, it reads BranchId when versioned. Finally
		/// it reads every attribute, or only distinctFields when given, through the map or by
		/// column name, storing null for database nulls.
		/// </summary>
		private void PopulateAttributesFromReader(Entity ent, IDataReader reader, string Alias, int[] map, string[] distinctFields)
		{
			AxTrace.TraceEnter();
			
			int attrOrdinal = 0;
            bool bOrdinalExceptionOccured = false; 

            if (map != null)
                attrOrdinal = map[0];
            else
            {
                if (Alias != null)
                    attrOrdinal = reader.GetOrdinal(Alias + "_" + m_PrimaryKey);
                else
                {
                    try 
                    {
                        attrOrdinal = reader.GetOrdinal(m_PrimaryKey);
                    }
                    catch
                    {
                        bOrdinalExceptionOccured = true; 
                    }
                }
            }

            // OBID
            if ((!reader.IsDBNull(attrOrdinal)) && (! bOrdinalExceptionOccured))
            {
                if (typeof(Guid).IsInstanceOfType(reader.GetValue(attrOrdinal)))
                {
                    ent.OID.OBID = (Guid)reader.GetValue(attrOrdinal);
                }
            }
			
			if (distinctFields == null)
			{

				// History Execution - Branch
				if (IsVersioned && Alias == null)
				{
					if (Alias != null)
						attrOrdinal = reader.GetOrdinal(Alias + "_" + "BranchId");
					else
						attrOrdinal = reader.GetOrdinal("BranchId");

					ent.OID.BranchID = Convert.ToInt32(reader[attrOrdinal]);
				}
				
				// Attributes
				// The map contains the ordinals for each attribute in the adonet datareader
				// iteration - the first one is the OBID, so we init at one
				int mapCt = 0;
				foreach (EntityAttribute attr in ent.Attributes)
				{
					// When a map exists, use it, otherwise use the reader
					if (map != null)
						attrOrdinal = map[++mapCt];
					else
					{
						if (Alias != null)
							attrOrdinal = reader.GetOrdinal(Alias + "_" + DBAttrName(attr));
						else
							attrOrdinal = reader.GetOrdinal(DBAttrName(attr));
					}

					string t = reader.GetDataTypeName(attrOrdinal);
					if (reader.IsDBNull(attrOrdinal))
						attr.Value = null;
					else
					{
						// Conversion is delegated to ReadAttribute, so subclasses can change how
						// columns become values.
						ReadAttribute(attr, reader, attrOrdinal);
					}
				} 
			}
			else
			{
				// Looks up each listed attribute's column by name. Every name must exist on the
				// entity and appear in the select list.
				foreach (string attrName in distinctFields)
				{
                    EntityAttribute attr = ent.Attributes[attrName];
					if (Alias != null)
						attrOrdinal = reader.GetOrdinal(Alias + "_" + DBAttrName(attr));
					else
						attrOrdinal = reader.GetOrdinal(DBAttrName(attr));

					string t = reader.GetDataTypeName(attrOrdinal);
					if (reader.IsDBNull(attrOrdinal))
						attr.Value = null;
					else
						ReadAttribute(attr, reader, attrOrdinal);
				} 
			}
			AxTrace.TraceExit();
		}

		/// <summary>
		/// Currency is built from a double and accepts decimal columns through Convert. Enum types
		/// are parsed from the column's text, so a stored 2 becomes the member whose value is 2.
		/// Other types get the raw value.
		/// </summary>
		protected virtual void ReadAttribute(EntityAttribute attr, IDataReader reader, int column)
		{
			switch (attr.AttributeType.Name)
			{
				case "Currency":
                    if (reader[column] is decimal)
                        attr.Value = new Currency(Convert.ToDouble(reader[column]));
                    else
    					attr.Value = new Currency((double)reader[column]);
					break;
				case "Boolean":
					attr.Value = (bool)reader[column];
					break;
				case "Guid":
					attr.Value = (Guid)reader[column];
					break;
				case "Int32":
					attr.Value = Convert.ToInt32(reader[column]);
					break;
				case "Int64":
					attr.Value = Convert.ToInt64(reader[column]);
					break;
				default:
					if (attr.AttributeType.Name.IndexOf ("Enum") > -1)
						attr.Value = Enum.Parse (attr.AttributeType, reader[column].ToString()); 
					else
						attr.Value = reader[column];
					break;
			}

            // Strips one trailing NUL character, so "ABC\0" becomes "ABC". The assert checks, in
            // debug builds, that no NUL remains anywhere in the string.
            if (attr.Value is string)
            {
                
                string s = (string)attr.Value;
                if (s.Length > 0 && s[s.Length - 1] == 0)
                {
                    
                    attr.Value = s.Substring(0, s.Length - 1);
                }
                Debug.Assert((attr.Value as string).IndexOf('\0') == -1);
                
            }
		}

        // OBIDs to child entities
		private void PopulateKeysFromReader(DocumentEntity ent, IDataReader reader)
		{ 
			PopulateKeysFromReader (ent, reader, 0); 
		}

		// Composite
		private void PopulateKeysFromReader(DocumentEntity ent, IDataReader reader, int CompositeNumber)
		{
			// The composite number becomes an alias first, so composite 0 reads unprefixed
			// columns.
			PopulateKeysFromReader (ent, reader, AliasFromComposite (ent, CompositeNumber)); 
		}

		// Composite + explicit alias - can pass null for no alias!
		private void PopulateKeysFromReader(DocumentEntity ent, IDataReader reader, string Alias)
		{
			// For each association that NeedsForeignKey accepts, reads "{Alias}_{FK}" or the bare
			// FK column, and GetOrdinal throws if it is missing. A database null leaves the
			// association key unchanged.
			AxTrace.TraceEnter();
			foreach (Association assoc in ent.Associated)
			{
				if (NeedsForeignKey (assoc))
				{
					int attrOrdinal = 0;
					if (Alias != null)
						attrOrdinal = reader.GetOrdinal(Alias + "_" + assoc.ForeignKeyName); 
					else
						attrOrdinal = reader.GetOrdinal(assoc.ForeignKeyName);

					if (!reader.IsDBNull(attrOrdinal))
					{
					    assoc.AssociationKey.OBID = (Guid)reader.GetValue(attrOrdinal);
					}
				}
			}
			AxTrace.TraceExit();
		}

		// Foreign keys
		private void PopulateKeyParameters(IDbCommand cmd)
		{
            // Parameter names are the prefix plus FKRoleName, matching FieldList's parameter mode.
            // An empty OBID is sent as DBNull unless the key is marked explicit.
            AxTrace.TraceEnter();
            foreach (Association assoc in m_Entity.Associated)
			{
				if (NeedsForeignKey (assoc))
				{
                    IDataParameter parameter = AddParameter(cmd, m_StoredProcParameterPrefix + assoc.FKRoleName, DbType.Guid);
                    if (assoc.AssociationKey.OBID != Guid.Empty || assoc.AssociationKey.IsExplicit)
                    {
                        parameter.Value = assoc.AssociationKey.OBID;
                        AxTrace.TraceMessage(assoc.FKRoleName + "_FK = " + assoc.AssociationKey.OBID.ToString());
                    }
                    else
                    {
                        AxTrace.TraceMessage(assoc.FKRoleName + "_FK = null");
                        parameter.Value = DBNull.Value; 
                    }
                }
			}
            AxTrace.TraceExit(); 
        }

		// Gets the meta persistence information for an entity.
		private void SetPersistenceInfo()
		{
			// m_EntityType must be set before this runs. Exactly one PersistenceInfo, inherited
			// ones included, replaces both defaults, and a null TableAliasName then makes
			// ShortAlias null.
			string strPrimaryKey = "OBID";
			string strShortAlias = ClassName;
			PersistenceInfo [] pInfo = (PersistenceInfo [])m_EntityType.GetCustomAttributes(typeof(PersistenceInfo),
				true);
			
			if (pInfo != null && pInfo.Length == 1)
			{
				strPrimaryKey = pInfo[0].PrimaryKeyName;
				strShortAlias = pInfo[0].TableAliasName; 
			}

            m_PrimaryKey = strPrimaryKey;
            m_ShortAlias = strShortAlias;
            m_IsVersioned = CheckEntityForVersioning(); 
		}

        /// <summary>
        /// Returns null when the type has no PersistenceInfo or more than one.
        /// </summary>
        public static PersistenceInfo GetPersistenceInfo(Type entType)
        {
            PersistenceInfo retVal = null;
            PersistenceInfo[] pInfo = (PersistenceInfo[])entType.GetCustomAttributes(typeof(PersistenceInfo), true);

            if (pInfo != null && pInfo.Length == 1)
                retVal = pInfo[0];

            return retVal; 
        }
		
		// Support for adding a where clause expressed in the brackets...
		protected string ExtractWhere(ref string Expression)
		{
			// Uses the first "[" and the first "]". For example, "Lines[ACTIVE=1]" returns
			// "ACTIVE=1" and leaves Expression as "Lines". Without brackets it returns "" and
			// leaves Expression unchanged.
			string retVal = ""; 

			int iStartOfWhereSegment = Expression.IndexOf('[');
			int iEndOfWhereSegment = Expression.IndexOf(']'); 

			if (iStartOfWhereSegment > -1 && iEndOfWhereSegment > -1)
			{
				int iLengthOfWhereClause = iEndOfWhereSegment - iStartOfWhereSegment- 1;
				retVal = Expression.Substring(iStartOfWhereSegment + 1, iLengthOfWhereClause);
				string whereSegment = Expression.Substring(iStartOfWhereSegment, iLengthOfWhereClause + 2);
				Expression = Expression.Replace(whereSegment, "");
			}

			return retVal; 

		}

        #region Support for new common search

        /// <summary>
        /// Mirrors ReadEntityQueryResults' alias matching, so the template tree and the read-back
        /// tree have the same shape.
        /// </summary>
        private void CreateAssociatedEntities(Hashtable ht, DocumentEntity Parent, string ParentAlias, QueryAssociationList qas)
        {
            string sParentAlias = null;

            if (ParentAlias != null)
                sParentAlias = ParentAlias.ToUpper();


            // Lookup the associations that have this source, and retrieve them ...
            foreach (QueryAssociation subAssoc in qas)
            {
                if ((sParentAlias == null && subAssoc.SourceAlias == null)
                    || (subAssoc.SourceAlias != null && subAssoc.SourceAlias.ToUpper() == sParentAlias))
                {
                    // The template child is registered under its alias, and its own
                    // sub-associations are created recursively beneath it.
                    DocumentEntity assocEnt = Parent.AddAssociated(subAssoc.RoleName);
                    ht.Add(subAssoc.Alias, assocEnt);
                    CreateAssociatedEntities(ht, assocEnt, subAssoc.Alias, qas);
                }
            }

        }
        
        #endregion

        // determine if access to the foreign key attribute storage is required for supplying relationship from parent type 
        public static bool NeedsForeignKey(Association AssocToTest)
        {
            // a single composite is held by its source (fetched by that key); a list's members and a shared link's target hold the owner's key
            return (AssocToTest.IsSource && AssocToTest.Aggregation == AggregationType.Composite && AssocToTest.Multiplicity == 1) ||
                ((! AssocToTest.IsSource) && (AssocToTest.Aggregation == AggregationType.Aggregate || AssocToTest.IsListMember)); 
        }

	}
}
