/*
 * Maps document entities to Oracle tables, with the wrapper holding either an entity instance or
 * only its type. Reflection over the PersistenceInfo, Versioned and HasSubClass attributes
 * supplies the primary key column, table alias, procedure package, the "H_" table prefix with
 * BranchId and DVC/DVS filtering, and the subclasses that searches recurse into. Save picks an
 * INSERT, UPDATE or DELETE stored procedure from the entity's PersistState, and the procedure's
 * parameters are named "in" plus the column name. The read methods build SELECT text whose column
 * aliases (Alias_Column) are matched back to attributes, OIDs and foreign keys by the
 * PopulateXFromReader helpers. The connection must be set before any database call, and each
 * executed command is appended to ExecutionLog with its elapsed time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
    /// <summary>
    /// Wrapper for document entities to persist themselves to the database
    /// </summary>
    public class DBEntity
    {
        /// <summary>
        /// The wrapped instance. FieldList, Find() and the parameter builders read it, so it must
        /// be set before those run. The searches create a fresh instance of m_EntityType here
        /// because the field list is built from it, and Search, both CustomSearch overloads and
        /// CustomSearchTable set it back to null in their finally blocks.
        /// </summary>
        private DocumentEntity m_Entity;
        /// <summary>
        /// The type drives the table name, the attribute templates and the versioning check. It is
        /// set by the constructors and the InnerEntity setters, and ExecuteQuery replaces it with
        /// the query's root type.
        /// </summary>
        private Type m_EntityType;

        /// <summary>
        /// Stays null until the write-only Connection property is set. Every query and procedure
        /// call dereferences it, so it must be assigned first.
        /// </summary>
        private OPConnection m_Conn = null;
        /// <summary>
        /// When this is non-null it replaces the type name as the base table name. DBTableName
        /// still adds the "H_" prefix for versioned entities, but EntityName and the procedure
        /// names do not.
        /// </summary>
        private string m_dbTableName = null;
        /// <summary>
        /// Used both as the key column name and, with an "in" prefix, as the key parameter name,
        /// for example "inOBID". SetPersistenceInfo replaces it when the type carries a
        /// PersistenceInfo attribute.
        /// </summary>
        private string m_PrimaryKey = "OBID";
        private string m_ShortAlias = null;
        /// <summary>
        /// GetDSLPackage prefers this explicit package and falls back to DefaultDSLPackageName
        /// below. SetPersistenceInfo fills it from a non-empty PersistenceInfo.PackageName.
        /// </summary>
        private string m_DSLPackageName = null;
        private string m_DefaultDSLPackageName = null;

        //Indicates that this Document Entity references a Versioned Entity (bitemporal)
        private bool m_IsVersioned;

        /// <summary>
        /// Creates an empty dbEntity wrapper
        /// </summary>
        public DBEntity()
        {
            // Every other constructor chains to this one, so ExecutionLog is never null, whichever
            // way the wrapper was built.
            ExecutionLog = new List<OracleExecutionLog>();
            m_Entity = null;
            m_Conn = null;
        }

        /// <summary>
        /// Use a working SQL string to create a dbEntity wrapper
        /// </summary>
        /// <param name="InnerEntity">An Insntance of the load document entity to wrap</param>
        public DBEntity(DocumentEntity InnerEntity): this()
        {
            // The type must be stored before SetPersistenceInfo runs, because that method reads
            // ClassName and the attributes from m_EntityType.
            m_Entity = InnerEntity;
            m_EntityType = InnerEntity.GetType();
            SetPersistenceInfo();
        }

        /// <summary>
        /// Entity with no Set Object Instance
        /// </summary>
        /// <param name="InnerEntityType"> Type of the Entity</param>
        public DBEntity(Type InnerEntityType) : this()
        {
            // Here m_Entity stays null. Search, CustomSearch, ExecuteQuery and Find(OID) create
            // their own instance, but Save and Find() read m_Entity directly, so an instance has
            // to be assigned before they are called.
            m_EntityType = InnerEntityType;
            SetPersistenceInfo();
        }

        /// <summary>
        /// Constructs a dbEntity by specifying the assembly in which the document entity exists
        /// </summary>
        /// <param name="AssemblyName">The Assembly that (which has already been loaded into the AppDomain) contains the document entity definition</param>
        /// <param name="NameSpace">The Namespace in AssemblyName</param>
        /// <param name="ClassName">The Class name ot the doucment entity</param>
        public DBEntity(String AssemblyName, String NameSpace, String ClassName) : this()
        {
             // The assembly is loaded by name. GetType is called with throwOnError and ignoreCase
             // both true, so a class that does not exist throws, while a difference in letter case
             // still resolves. For example, NameSpace "A.B" and ClassName "order" can find
             // "A.B.Order".
             Assembly entAssembly = Assembly.Load(AssemblyName);
            String QualifiedClassName = String.Format("{0}.{1}", NameSpace, ClassName);
            m_EntityType = entAssembly.GetType(QualifiedClassName, true, true);
            SetPersistenceInfo();
        }

        /// <summary>
        /// Indicates the type of entity which will be saved or loaded
        /// </summary>
        public Type EntityType
        {
            get
            {
                return m_EntityType;
            }
        }

        /// <summary>
        /// Timing Info
        /// </summary>
        public List<OracleExecutionLog> ExecutionLog
        {
            // Only this class appends entries. Each entry holds a command's text, its parameters
            // and the elapsed time.
            get;
            private set;
        }

        /// <summary>
        /// Indicates the name of the DSL package used to save/load the entity. Defaults to the Document Entity Name
        /// </summary>
        public string DSLPackageName
        {

            get
            {
                return m_DSLPackageName;
            }
            set
            {
                m_DSLPackageName = value;
            }
        }
        /// <summary>
        /// used for custom tables where the DSLPackage wont be overridden from the customized document
        /// </summary>
        public string DefaultDSLPackageName
        {
            get
            {
                return m_DefaultDSLPackageName;
            }
            set
            {
                m_DefaultDSLPackageName = value;
            }
        }

       
        private bool m_lockRows;

        public bool LockRows
        {
            get { return m_lockRows; }
            set { m_lockRows = value; }
        }

        public string LockSql
        {
            // This suffix is appended last to every SELECT that this class builds. In Oracle,
            // NOWAIT makes the statement fail at once when another session already holds the rows,
            // instead of waiting for them. Oracle also refuses FOR UPDATE together with DISTINCT,
            // which is why CustomSearchReader rejects that combination.
            get { return LockRows ? " FOR UPDATE NOWAIT" : ""; }
        }

        /// <summary>
        /// The explicit package wins, and the default is used only when the explicit one is null.
        /// If both are null the method throws OraclePersistenceException, so every Save path needs
        /// one of them set first, because the procedure names are built here.
        /// </summary>
        private string GetDSLPackage()
        {
            if(m_DSLPackageName == null)
            {
                if(m_DefaultDSLPackageName == null)
                    throw new OraclePersistenceException("DSLPackageName has not been defined");
                    return m_DefaultDSLPackageName;
            }
            return m_DSLPackageName;
        }

        /// <summary>
        /// Indicates the connection to be used when read or writing from the wrapped entity
        /// </summary>
        public OPConnection Connection
        {
            // Write-only. The sub-wrappers that Search and Find create for subclasses copy this
            // connection directly into their own field.
            set
            {
                m_Conn = value;
            }
        }


        /// <summary>
        /// Indicates the class (document entity) type that is being persisted
        /// </summary>
        public string ClassName
        {
            get
            {
                // This is Type.Name without the namespace. SetPersistenceInfo uses it as the
                // default alias, and EntityName and DBTableName use it as the default table name.
                return m_EntityType.Name;
            }
        }

        /// <summary>
        /// Indicates if the entity being persisted is defined as a versioned bitemporal entity
        /// </summary>
        public bool IsVersioned
        {
            get
            {
                return m_IsVersioned;
            }
        } 

        /// <summary>
        /// Indicates the instance of the entity that is being wrapped
        /// </summary>
        public DocumentEntity InnerEntity
        {
            get
            {
                return m_Entity;
            }
            set
            {
                // Assigning here updates the type and the versioning flag, but it does not rerun
                // SetPersistenceInfo, so the key name, alias and package still come from the type
                // the wrapper was built with. A null value throws at GetType.
                m_Entity = value;
                m_EntityType = value.GetType();
                m_IsVersioned = CheckEntityForVersioning();
            }
        }

        /// <summary>
        /// Behaves exactly like InnerEntity: it stores the instance and refreshes only the type and
        /// the versioning flag.
        /// </summary>
        public DocumentEntity InnerEntityCreateInstance
        {
            get 
            { 
                return m_Entity; 
            }
            set 
            { 
                m_Entity = value; 
                m_EntityType = value.GetType();
                m_IsVersioned = CheckEntityForVersioning();
            }
        }

        public String PrimaryKeyName
        {
            get
            {
                return m_PrimaryKey;
            }
        }


        public String ShortAlias
        {
            get
            {
                return m_ShortAlias;
            }
        }

        /// <summary>
        /// Starts from the defaults OBID and the class name. Only when exactly one PersistenceInfo
        /// attribute is found, inherited ones included, do its key and alias replace them; with
        /// zero or several attributes the defaults stay. The package is copied only when it is
        /// non-empty, so an earlier DSLPackageName survives otherwise. A null TableAliasName on the
        /// attribute leaves ShortAlias null, which AttributeFieldList then replaces with the table
        /// name.
        /// </summary>
        private void SetPersistenceInfo()
        {
            //Set the defaults
            String primaryKey = "OBID";
            string shortAlias = ClassName;
            
            PersistenceInfo[] attrs = (PersistenceInfo[])m_EntityType.GetCustomAttributes(typeof(PersistenceInfo), true);
            if ((attrs != null) && (attrs.Length == 1))
            {
                primaryKey = attrs[0].PrimaryKeyName;
                shortAlias = attrs[0].TableAliasName;
               if(!string.IsNullOrEmpty(attrs[0].PackageName))
                   DSLPackageName = attrs[0].PackageName;
            }
            m_PrimaryKey = primaryKey;
            m_ShortAlias = shortAlias;
            m_IsVersioned = CheckEntityForVersioning();
        }

        /// <summary>
        /// Static form of the same lookup, used for other entity types. It returns null unless
        /// exactly one attribute is present, and callers check for that null before reading
        /// TableAliasName.
        /// </summary>
        public static PersistenceInfo GetPersistenceInfo(Type entType)
        {
            PersistenceInfo PI = null;
            PersistenceInfo[] attrs = (PersistenceInfo[])entType.GetCustomAttributes(typeof(PersistenceInfo), true);
            if ((attrs != null) && (attrs.Length == 1))
                PI = ((PersistenceInfo)attrs.GetValue(0));
            return PI;
        }

        /// <summary>
        /// See if the specified type is attributed with a Versioned attribute
        /// </summary>
        /// <returns></returns>
        private bool CheckEntityForVersioning()
        {
            return CheckEntityForVersioning(m_EntityType);
        }

        /// <summary>
        /// True when this entity's own table stores a key column for the association. For example,
        /// the source of a single link stores it, a source with several targets does not, and a
        /// target stores it when the link is ComposedBy or the target is a list member. The field
        /// lists, procedure parameters, key readers and Search all use this same test, so their
        /// column sets stay in step.
        /// </summary>
        private bool NeedsForeignKey(Association AssocToTest)
        {
            // a single link is held by its source; a list's members hold their owner's key
            return ((AssocToTest.IsSource && AssocToTest.Multiplicity == 1) ||
                       (!AssocToTest.IsSource && (AssocToTest.Aggregation == AggregationType.ComposedBy || AssocToTest.IsListMember)));
        }

        // A single Composition is fetched by the key its source holds (OraclePersistence.LoadAssociated), so the source keeps
        // it, and the searches join it on that key.
        private static bool IsSingleComposition(Association assoc)
        {
            return assoc.IsSource && assoc.Aggregation == AggregationType.Composition && assoc.Multiplicity == 1;
        }

        /// <summary>
        /// Inherited Versioned attributes count too. Any number above zero marks the type as
        /// bitemporal.
        /// </summary>
        private bool CheckEntityForVersioning(Type TypeToCheck)
        {
            bool bVersioned = false;
            Versioned[] attrs = (Versioned[])TypeToCheck.GetCustomAttributes(typeof(Versioned), true);
            bVersioned = (attrs.Length > 0);
            return bVersioned;
        }

        /// <summary>
        /// Dispatches on PersistState. UNCHANGED sends nothing to the database but still runs
        /// OnAfterSave. An unknown state throws before OnAfterSave, and an exception from an
        /// insert, update or delete propagates, so OnAfterSave is skipped then as well.
        /// </summary>
        public void Save()
        {
            AxTrace.TraceEnter();

            switch (m_Entity.PersistState)
            {
                case global::Garvidor.Common.BaseEntities.Entity.EntityState.PERSISTSTATE_NEW:
                    {
                        DoInsert();
                        break;
                    }
                case global::Garvidor.Common.BaseEntities.Entity.EntityState.PERSISTSTATE_EXISTING:
                    {
                        DoUpdate();
                        break;
                    }
                case global::Garvidor.Common.BaseEntities.Entity.EntityState.PERSISTSTATE_DELETED:
                    {
                        DoDelete();
                        break;
                    }
                case global::Garvidor.Common.BaseEntities.Entity.EntityState.PERSISTSTATE_UNCHANGED:
                    {
                        //Ignore the request, since the entity was not changed
                        break;
                    }
                default:
                    throw new DBEntityException("Unhandled entity state in dbEntity.Save " + m_Entity.PersistState.ToString());
            }
            //Kick the PostSave
            m_Entity.OnAfterSave();
            AxTrace.TraceExit();

        }


        /// <summary>
        /// Gets the HasSubClass attributes defined from a given Type
        /// </summary>
        /// <param name="TestType"></param>
        /// <returns></returns>
        public static Type[] EntitySubTypes(Type TestType)
        {
            // Reads only the attributes declared directly on the type (inherit false), in the
            // order reflection returns them. The result is an empty array when there are none, so
            // callers can loop over it without a null check.
            HasSubClassAttribute[] attributes = (HasSubClassAttribute[])TestType.GetCustomAttributes(typeof(HasSubClassAttribute), false);
            Type[] subTypes = new Type[attributes.Length];
            for (int i = 0; i < attributes.Length; i++)
            {
                subTypes[i] = attributes[i].SubClass;
            }
            return subTypes;
        }



        /// <summary>
        /// Searches the database for the document entities that associate to the owner via a specific parent association (with an optional 'Dated View')
        /// </summary>
        /// <param name="Owner">The entity that acts as the parent in the search</param>
        /// <param name="parentAssoc">The association from the member function</param>
        /// <param name="SnapshotDate">The optional snapshot data for versioned entities defaults to DateTime.MinValue</param>
        /// <returns>An EntityList of the wrapped document entity consisting of the results of the Search</returns>
        public EntityList Search(DocumentEntity Owner, Association parentAssoc, DateTime SnapshotDate)
        {
            // The key column is named after the type that introduced the association plus "_FK".
            // For example, an association declared on a base class Order gives the column
            // "Order_FK", even when Owner is a subclass.
            AxTrace.TraceEnter();
            //Indicate that an association has been introduced by a super class
            string foreignKeyFieldName = Owner.FindTypeWhereAssociationIntroduced(parentAssoc.Name).Name;
            // A single link whose source holds the key (the save writes it there, NeedsForeignKey) is fetched by that key.
            bool bySourceKey = parentAssoc.Multiplicity == 1 && NeedsForeignKey(parentAssoc);
            // When the link is single and NeedsForeignKey holds, the owner stores the target's
            // key, so the stored AssociationKey is matched against the target's primary key.
            // Otherwise the owner's own OBID is matched against the target's _FK column.
            Guid parentOBID = bySourceKey ? parentAssoc.AssociationKey.OBID : Owner.OID.OBID;


            //Create an Instance of the EntityType
            if (!m_EntityType.IsAbstract)
            {
                // An instance is needed because DBFieldList reads m_Entity. An abstract type gets
                // none and also skips its own query below, so only its subclasses can contribute
                // rows.
                m_Entity = (DocumentEntity)Activator.CreateInstance(m_EntityType);
            }


            //Returned EntityList
            EntityList retList = new EntityList(0, m_EntityType, parentAssoc);
            // Nothing is queried when the stored key is empty, or when it equals the owner's own
            // OBID. The subclasses are not searched either in this case.
            if (bySourceKey && (parentOBID == Guid.Empty || parentOBID == Owner.OID.OBID))
                return retList;



            // Each declared subclass is searched by a separate wrapper, which is resolved from
            // this type's assembly and namespace, so the subclass must live in both. The wrapper
            // shares the connection and locking, but its timings stay in its own ExecutionLog.
            // Subclass rows come before this type's rows in the list.
            foreach (Type subType in EntitySubTypes(m_EntityType))
            {
                DBEntity newPersist = new DBEntity(m_EntityType.Assembly.GetName().Name, m_EntityType.Namespace, subType.Name);
                newPersist.m_Conn = m_Conn;
                newPersist.LockRows = LockRows;
                EntityList subList = newPersist.Search(Owner, parentAssoc, SnapshotDate);
                retList.AddEntities(subList);
            }

            StringBuilder sql = new StringBuilder();

            try
            {
                if (!m_EntityType.IsAbstract)
                {

                    //Build the search SQL
                    sql.Append(
                        String.Format("SELECT {0} FROM {1} WHERE {2} = :PARENTOBID",
                                    DBFieldList, DBTableName, bySourceKey ? m_PrimaryKey : foreignKeyFieldName + "_FK"));
                    // Versioned rows are restricted to the owner's branch. With a snapshot date, a
                    // row qualifies when DVC <= date < DVS; without one, a row qualifies when DVS
                    // lies in the future, which means the currently valid row. Rows are ordered by
                    // DVC only in the versioned case.
                    if (IsVersioned)
                    {
                        sql.Append(" AND BranchId = :BranchId");
                        if (SnapshotDate != DateTime.MinValue)
                            sql.Append(" AND DVC <= :inDVC AND DVS > :inDVC ");
                        else
                            sql.Append(" AND DVS > CURRENT_TIMESTAMP ");
                        sql.Append("ORDER BY DVC ASC");
                    }
                    sql.Append(LockSql);
                    var sql2 = sql.ToString();
                    AxTrace.TraceMessage("Search SQL: {0}  OBID: {1}", sql2, parentOBID.ToString());
                    using (OracleCommand cmd = m_Conn.CreateOracleCommand(sql.ToString()))
                    {
                        // ODP.NET binds by position unless BindByName is set. Named binding is
                        // required here because :inDVC appears twice but is added only once.
                        cmd.BindByName = true;

                        OracleParameter parentOBIDParam = cmd.Parameters.Add("PARENTOBID", OracleDbType.Raw);
                        // The Guid is sent as RAW in .NET byte order. The readers rebuild it with
                        // new Guid(bytes), so writing and reading use the same order.
                        parentOBIDParam.Value = parentOBID.ToByteArray();
                        if (IsVersioned)
                        {
                            OracleParameter branchIdParam = cmd.Parameters.Add("BranchId", OracleDbType.Int32);
                            branchIdParam.Value = Owner.OID.BranchID;
                            if (SnapshotDate != DateTime.MinValue)
                                cmd.Parameters.Add("inDVC", OracleDbType.TimeStamp).Value = SnapshotDate;
                        }
                        DateTime start = DateTime.Now;
                        using (OracleDataReader reader = cmd.ExecuteReader())
                        {
                            try
                            {
                                while (reader.Read())
                                {
                                    //Create an Instance of the EntityType
                                    DocumentEntity newEnt = CreateTypedEntity();

                                    // Attributes come first, including OBID and BranchId, then the
                                    // foreign keys, and only then OnAfterLoad, so the hook sees a
                                    // fully read entity.
                                    PopulateAttributesFromReader(newEnt, reader);
                                    PopulateKeysFromReader(newEnt, reader);
                                    newEnt.OnAfterLoad(false);
                                    retList.Add(newEnt);

                                }
                            }
                            finally
                            {
                                //Always call Close when done reading.
                                reader.Close();
                            }
                        }
                        // Logged after the reader has closed, so the time covers both execution
                        // and reading every row.
                        ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                    }



                }
            }
            catch (Exception e)
            {
                // Failures in this type's own query are wrapped together with the SQL text.
                // Exceptions from the subclass searches above are raised outside this try block
                // and reach the caller unchanged.
                throw new DBEntityException("Loading entity from db (SEARCH) " + sql.ToString(), e);
            }
            finally
            {
                m_Entity = null;
            }
            AxTrace.TraceExit();
            return retList;
        }

        /// <summary>
        /// The expected format is "LHCol1,LHCol2=RHName.RHCol1,RHCol2". For example,
        /// "A_FK,B=Item.OBID,X" yields "Item", taken from between the '=' and the first '.' after
        /// it. The method returns null when the text is null or lacks '=' or '.'.
        /// </summary>
        private string ExtractEntityNameFromCustomAssociation(string CustomAssociation)
        {
            // Custom Association Should be LHCol1, LHCol2,...=RHName.RHCol1,RHCol2
            string EntityName = null;
            if ((CustomAssociation != null) &&
               (CustomAssociation.IndexOf("=") >= 0) &&
               (CustomAssociation.IndexOf(".") >= 0))
            {
                EntityName = CustomAssociation.Substring(CustomAssociation.IndexOf("=") + 1);
                EntityName = EntityName.Substring(0, EntityName.IndexOf("."));
            }
            return EntityName;
        }

        /// <summary>
        /// Everything before the first '=' is split on commas, keeping any spaces. For example,
        /// "A_FK,B=Item.OBID,X" gives ["A_FK","B"]. The text must contain '='.
        /// </summary>
        private string[] ExtractLHColumnsFromCustomAssociation(string CustomAssociation)
        {
            string LHColumns = CustomAssociation.Substring(0, CustomAssociation.IndexOf("="));
            return LHColumns.Split(',');
        }

        /// <summary>
        /// Everything after the first '.' in the whole text is split on commas. For example,
        /// "A_FK,B=Item.OBID,X" gives ["OBID","X"].
        /// </summary>
        private string[] ExtractRHColumnsFromCustomAssociation(string CustomAssociation)
        {
            string RHColumns = CustomAssociation.Substring(CustomAssociation.IndexOf(".") + 1);
            return RHColumns.Split(',');
        }

        /// <summary>
        /// Builds one comma-join SELECT over the main table and each table named in
        /// CustomAssociations, with the join equalities placed in the WHERE clause. Each row
        /// becomes an untyped custom entity that carries the attributes of the main entity and of
        /// every related entity. MaxResults 0 means no limit.
        /// </summary>
        public EntityList CustomAssociationSearch(string WhereClause, string OrderBy, string[] ParamNames, object[] ParamValues, string[] CustomAssociations, int MaxResults, bool AutoEnumDescriptions)
        {

            ArrayList atts = new ArrayList();
            ArrayList tblOrder = new ArrayList();
            //Returned EntityList
            EntityList retList = new EntityList(0, typeof(DocumentEntity), null);

            // An instance is created only when none is held, because DBFieldList and the attribute
            // templates come from it.
            if (m_Entity == null)
                m_Entity = (DocumentEntity)m_EntityType.Assembly.CreateInstance(m_EntityType.FullName);

            //Setup the columns and record set
            string sql = string.Format(" SELECT {0} ", DBFieldList);
            string tables = string.Format(" FROM {0} ", DBTableName);
            string where = " WHERE ";

            foreach (EntityAttribute attr in m_Entity.Attributes)
            {
                atts.Add(attr);
                attr.Name = attr.Name;
            }

            for (int i = 0; i < CustomAssociations.Length; i++)
            {
                string EntName = ExtractEntityNameFromCustomAssociation(CustomAssociations[i]);
                tblOrder.Add(EntName);

                //Instantiate the related Entity
                Entity Ent = (Entity)m_EntityType.Assembly.CreateInstance(m_EntityType.Namespace + "." + EntName, true);
                // Get the Table Name or if versioning the History Table
                string tblAlias = EntName;
                PersistenceInfo pInfo = GetPersistenceInfo(Ent.GetType());
                if ((pInfo != null) && (pInfo.TableAliasName != null))
                    tblAlias = pInfo.TableAliasName;

                //Now Build Out add'l attributes and foreign keys for the related entity
                sql += string.Format(", {0} ", AttributeFieldList((DocumentEntity)Ent, i + 1));
                // Emits the table name followed by its numbered alias. For example, EntName "Item"
                // with TableAliasName "Itm" at index 0 gives ", Item Itm1 ". Without a
                // PersistenceInfo the alias is the entity name itself, giving "Item Item1".
                tables += string.Format(", {0} {2}{1} ", EntName, i + 1, tblAlias);

                //Need to break down the custom association, LHCols = RHEntity.RHCols
                string[] LHCols = ExtractLHColumnsFromCustomAssociation(CustomAssociations[i]);
                string[] RHCols = ExtractRHColumnsFromCustomAssociation(CustomAssociations[i]);
                // The columns on each side are paired by position, so unequal counts throw before
                // any SQL is run.
                if (LHCols.Length != RHCols.Length)
                    throw new DBEntityException("Invalid Custom Association Found: " + CustomAssociations[i]);
                for (int j = 0; j < LHCols.Length; j++)
                {
                    where += (where == " WHERE " ? "" : " AND ");
                    where += string.Format(" {0}.{1} = {2}{3}.{4} ", DBTableName, LHCols[j], tblAlias, i + 1, RHCols[j]);
                }
                //Now add to the records we need for items returned
                foreach (EntityAttribute attr in Ent.Attributes)
                {
                    atts.Add(attr);
                    // The related attributes are renamed to match the column aliases from
                    // AttributeFieldList, so the combined entity has unique names and the reader
                    // can find each value by name. For example, Price on alias Itm at index 0
                    // becomes "Itm1_Price".
                    attr.Name = string.Format("{0}{1}_{2}", tblAlias, i + 1, attr.Name);
                }
            }
            string searchSQL = sql + tables + where;

            // The caller's WhereClause is raw SQL, appended with AND after the join conditions.
            // Values should be passed through ParamNames/ParamValues, which are bound by name.
            if ((WhereClause != null) && (WhereClause.Trim() != ""))
                searchSQL += (" AND " + WhereClause);

            if ((OrderBy != null) && (OrderBy.Trim() != ""))
                searchSQL += " ORDER BY " + OrderBy;

            searchSQL += LockSql;

            // I know this doesn't look proper but we need to populate the attributes out of the database
            // without knowing the actual column names. Since we are creating an instane of the attributes
            // that derive from the main Entity and the related child entities, there maybe confusion on 
            // what properties are unique to each entity. AttributeFieldList that we are using above
            // will return an Alias for exactly this reason

            string aliasName = "";
            //Looking up the DB
            try
            {
                AxTrace.TraceMessage("CustomAssociationSearch SQL: {0} ", searchSQL);
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(searchSQL))
                {
                    cmd.BindByName = true;

                    if (ParamNames != null)
                    {
                        for (int i = 0; i < ParamNames.Length; i++)
                        {
                            // ValidateParameter turns null into DBNull and a Guid into its RAW
                            // bytes. ParamValues must be at least as long as ParamNames.
                            object pValue = ValidateParameter(ParamValues[i]);
                            OracleParameter oraParm = cmd.Parameters.Add(ParamNames[i], pValue);
                        }
                    }

                    DateTime start = DateTime.Now;
                    using (OracleDataReader Reader = cmd.ExecuteReader())
                    {
                        DocumentEntity DocEnt = null;
                        // The limit is checked after each Read, so at most MaxResults entities are
                        // added, while 0 reads every row.
                        while (Reader.Read() && (MaxResults == 0 || MaxResults > retList.Count))
                        {
                            DocEnt = DocumentEntity.CreateCustomEntity((EntityAttribute[])atts.ToArray(typeof(EntityAttribute)));
                            foreach (EntityAttribute a in DocEnt.Attributes)
                            {
                                string name = a.Name;
                                aliasName = name;
                                // if this is an enum the datareader is stored with a _FK at the end of the name
                                if (a.AttributeType.BaseType == typeof(Enum))
                                    aliasName += "_FK";
                                if (Reader[aliasName] == System.DBNull.Value)
                                { DocEnt.Attributes[name].Value = null; }
                                else
                                {
                                    switch (DocEnt.Attributes[name].AttributeType.Name)
                                    {
                                        case "Boolean":
                                            // Only "0" reads as false. The save path writes -1 for
                                            // true and 0 for false, so both read back correctly.
                                            DocEnt.Attributes[name].Value = (Reader[aliasName].ToString() == "0" ? false : true);
                                            break;
                                        case "Guid":
                                            DocEnt.Attributes[name].Value = new Guid((byte[])Reader[aliasName]);
                                            break;
                                        case "Currency":
                                            // The cast needs the column to arrive as a double, and
                                            // any other numeric type throws InvalidCastException
                                            // here.
                                            DocEnt.Attributes[name].Value = new Currency((double)Reader[aliasName]);
                                            break;
                                        case "Int32":
                                            DocEnt.Attributes[name].Value = Convert.ToInt32(Reader[aliasName]);
                                            break;
                                        case "Int64":
                                            DocEnt.Attributes[name].Value = Convert.ToInt64(Reader[aliasName]);
                                            break;
                                        default:
                                            Boolean bProcessEnum;
                                            // When AutoEnumDescriptions is set, types whose name
                                            // contains "Enum" are rebuilt with Enum.Parse from the
                                            // column's text, which accepts either a member name or
                                            // a numeric value. Otherwise the raw column value is
                                            // stored as it is.
                                            if (AutoEnumDescriptions)
                                            {
                                                bProcessEnum = DocEnt.Attributes[name].AttributeType.Name.IndexOf("Enum") > -1;
                                            }
                                            else
                                            {
                                                bProcessEnum = false;
                                            }
                                            if (bProcessEnum)
                                                DocEnt.Attributes[name].Value = Enum.Parse(DocEnt.Attributes[name].AttributeType, Reader[aliasName].ToString());
                                            else
                                                DocEnt.Attributes[name].Value = Reader[aliasName];
                                            break;
                                    } //switch
                                }
                            } //foreach attr
                            retList.Add(DocEnt);
                        } //while
                    } //using execute reader

                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                } //using command
            }
            catch (Exception e)
            {
                // The message carries both the generated SQL and the inner message, and the
                // original exception is kept as the inner one.
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCH) " + searchSQL + "\n" + e.Message, e);
            }
            // Each returned entity's XML is written to the trace as a warning.
            foreach (DocumentEntity E in retList)
                AxTrace.TraceWarning(E.ToXml());
            return retList;
        }

        /// <summary>
        /// Runs an EntityQuery as one SELECT over the root table with a LEFT JOIN for each
        /// QueryAssociation, with the associated columns prefixed by the association's alias. Rows
        /// are folded into a tree: a root entity appears once per OBID, and each row adds any child
        /// not already attached.
        /// </summary>
        public EntityList ExecuteQuery(EntityQuery query)
        {
            AxTrace.TraceEnter();

            EntityList retList = null;

            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT ");


            // The wrapper is switched to the query's root type for good, and its key, alias,
            // package and versioning are reloaded for that type.
            m_EntityType = query.RootType;
            SetPersistenceInfo();
            //Instantiate the inner entity 
            m_Entity = (DocumentEntity)Activator.CreateInstance(query.RootType);
            Hashtable map = new Hashtable();
            // Fills the map from alias to template entity. These templates supply the field lists
            // and association metadata for every join, and a duplicate alias throws in
            // Hashtable.Add.
            CreateAssociatedEntities(map, m_Entity, null, query.Associations);


            sql.Append(DBFieldList);

            foreach (QueryAssociation a in query.Associations)
            {
                DocumentEntity ent = (DocumentEntity)map[a.Alias];
                sql.Append(", ");
                sql.Append(AttributeFieldList(ent, a.Alias));
            }


            // The root table and all its joins are wrapped in parentheses, which are closed once
            // the last join has been added.
            sql.Append(" FROM (");
            sql.Append(DBTableName);

            string tempWhere = "";
            ArrayList parmNames = new ArrayList();
            ArrayList parmValues = new ArrayList();

            bool bRootTarg = false;
            foreach (QueryAssociation a in query.Associations)
            {
                //Instantiate the related Entities
                DocumentEntity src;
                // A null SourceAlias means the association starts at the root entity. Otherwise
                // its source is the template stored under that alias.
                if (a.SourceAlias == null)
                {
                    src = m_Entity;
                    bRootTarg = true;
                }
                else
                {
                    src = (DocumentEntity)map[a.SourceAlias];
                    bRootTarg = false;
                }

                DocumentEntity targ = (DocumentEntity)map[a.Alias];
                //If the association is not aggregated, resolve on the column name on the target entity
                Association targAssoc = targ.Associated[a.RoleName, false, a.SourceClass.Name]; //Resolve by From so we don't load ourselves!
                // The role is also looked up on the source side. It is used when the target has no
                // matching role, and for single compositions.
                Association srcAssoc = src.Associated[a.RoleName, true];
                string fkName = "";
                bool bIsAggregated = false;
                string srcTableRef = "";
                // The root table carries no alias in this SQL, so a join from the root must name
                // the root table itself. When the root is versioned, that name is "H_" plus the
                // class name. A nested association instead refers to its source by alias, as the
                // next step sets.
                if (bRootTarg && DBTableName.StartsWith("H_")) //Hacky Bitemporal Root Table
                {
                    srcTableRef = "H_" + a.SourceClass.Name;
                }
                else
                {
                    srcTableRef = a.SourceClass.Name;
                }
                if (a.SourceAlias != null)
                    srcTableRef = a.SourceAlias;
                // A role on the target normally means the target holds the key pointing to its
                // source, giving "LEFT JOIN Line L ON L.Order_FK = src.OBID". IsAggregatedAt, or a
                // key held by the source, flips this to "LEFT JOIN Line L on L.OBID =
                // src.Role_FK".
                if (targAssoc != null) //Not Aggregated At
                {
                    fkName = targAssoc.ForeignKeyName;
                    if (targAssoc.Aggregation == AggregationType.IsAggregatedAt)
                        bIsAggregated = true;
                }
                else
                {
                    // No role on the target: the source holds the key (a self reference such as AeeBusRole.Company), whatever its aggregation.
                    if (srcAssoc != null)
                    {
                        bIsAggregated = true;
                        fkName = srcAssoc.ForeignKeyName;
                    }
                }
                if (srcAssoc != null && IsSingleComposition(srcAssoc))
                {
                    bIsAggregated = true;
                    fkName = srcAssoc.ForeignKeyName;
                }
                // The joined table is the bare type name, without the "H_" prefix or a
                // TableAliasName.
                string innDbName = targ.GetType().Name;
                //We are going to use OID for the join conditions
                if (!bIsAggregated)
                {
                    sql.Append(String.Format(" LEFT JOIN {0} {1} ON {1}.{3}={2}.{4}", innDbName, a.Alias, srcTableRef, fkName, "OBID"));
                    // BranchId is matched only when both the target and the source are versioned.
                    if (CheckEntityForVersioning(targ.GetType()) && CheckEntityForVersioning(src.GetType()))
                        sql.Append(String.Format(" AND {0}.BranchId={1}.BranchId", a.Alias, srcTableRef));
                }
                else
                {
                    sql.Append(String.Format(" LEFT JOIN {0} {1} on {1}.OBID={2}.{3}", innDbName, a.Alias, srcTableRef, a.RoleName + "_FK"));
                    if (CheckEntityForVersioning(targ.GetType()) && CheckEntityForVersioning(src.GetType()))
                        sql.Append(String.Format(" and {0}.BranchId={1}.BranchId", a.Alias, srcTableRef));
                }
                // The per-association Where fragments are ANDed together and appended after
                // query.Where, with no parentheses added.
                if ((a.Where != null) && (a.Where.Length > 0))
                {
                    if (tempWhere.Length > 0)
                        tempWhere += " AND ";
                    tempWhere += a.Where;
                }
                // Association parameters are gathered in order and bound by name after the
                // query-level parameters. A count mismatch throws before any SQL runs.
                if ((a.Parameters != null) && (a.ParameterValues.Length > 0))
                {
                    if (a.Parameters.Length != a.ParameterValues.Length)
                        throw new DBEntityException("Length of Parameters <> Length of ParameterValues in QueryAssociation " + a.SourceClass.ToString() + " to " + a.RoleName);
                    parmNames.AddRange(a.Parameters);
                    parmValues.AddRange(a.ParameterValues);
                }
            }
            sql.Append(")");

            if ((query.Parameters != null) && (query.Parameters.Length != query.ParameterValues.Length))
                throw new DBEntityException("Length of ParamNames <> Length of ParamValues");

            bool bWhereHasBeenIncluded = false;
            if (CheckEntityForVersioning(m_EntityType))
            {
                // The branch comes from the freshly created root instance and is written into the
                // SQL as a literal, not bound.
                sql.Append(string.Format(" WHERE {0}.BranchId={1} ", DBTableName, m_Entity.OID.BranchID));
                bWhereHasBeenIncluded = true;
            }
            // AppendToWhere reports whether a WHERE already exists, so the first fragment opens it
            // and any later one adds AND.
            bWhereHasBeenIncluded = AppendToWhere(sql, query.Where, bWhereHasBeenIncluded);
            bWhereHasBeenIncluded = AppendToWhere(sql, tempWhere, bWhereHasBeenIncluded);

            if ((query.OrderBy != null) && (query.OrderBy != ""))
                sql.Append(" ORDER BY " + query.OrderBy);

            sql.Append(LockSql);

            //Looking up the DB
            OracleDataReader reader = null;
            try
            {
                DateTime start = DateTime.Now;
                AxTrace.TraceMessage("ExecuteQuery SQL: {0} ", sql.ToString());
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(sql.ToString()))
                {
                    cmd.BindByName = true;
                    if (query.Parameters != null)
                    {
                        for (int i = 0; i < query.Parameters.Length; i++)
                            cmd.Parameters.Add(query.Parameters[i], ValidateParameter(query.ParameterValues[i]));
                    }
                    if (parmNames.Count > 0)
                    {
                        for (int i = 0; i < parmNames.Count; i++)
                            cmd.Parameters.Add((string)parmNames[i], ValidateParameter(parmValues[i]));
                    }
                    // The time is logged right after execution, so it leaves out reading the rows.
                    // The reader is closed and disposed in the finally block.
                    reader = cmd.ExecuteReader();
                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));

                    retList = new EntityList(0, m_EntityType, null);
                    while (reader.Read() && (query.MaxEntities == 0 || query.MaxEntities > retList.Count))
                    {
                        bool bIsNew = false;
                        DocumentEntity child = null;
                        // The root OBID comes from the unaliased key column. FindEntity merges
                        // rows for the same root, so a root with three joined children yields one
                        // entity holding three children.
                        Guid tmpOBID = ReadCompositeOBID(m_EntityType, reader, null, 0);
                        child = retList.FindEntity(new OID(tmpOBID.ToString()));
                        if (child == null)
                        {
                            child = CreateTypedEntity();
                            bIsNew = true;

                        }

                        if (bIsNew)
                        {
                            PopulateAttributesFromReader(child, reader);
                            PopulateKeysFromReader(child, reader);
                            child.OnAfterLoad(false);
                            retList.Add(child);
                        }

                        // Associations are read on every row, including rows whose root was
                        // already loaded, because each row can carry a different child.
                        ReadEntityQueryResults(reader, child, null, query.Associations);

                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (EXECUTEQUERY) " + sql + "\n" + e.Message, e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            return retList;
        }

        /// <summary>
        /// Walks the associations recursively. Each level takes those whose SourceAlias matches the
        /// parent's alias ignoring case, with null standing for the root, then creates the
        /// associated entity, records it under its alias and descends. With RoleClass set, that
        /// class is instantiated instead of the role's default type.
        /// </summary>
        private void CreateAssociatedEntities(Hashtable ht, DocumentEntity Parent, string ParentAlias, QueryAssociationList qas)
        {
            string myAlias = null;
            if (ParentAlias != null)
                myAlias = ParentAlias.ToUpper();


            foreach (QueryAssociation qa in qas)
            {
                // Because && binds tighter than ||, an entry matches when both aliases are null,
                // or when its SourceAlias equals the parent alias ignoring case.
                if ((myAlias == null) && (qa.SourceAlias == null) ||
                    ((qa.SourceAlias != null) && (qa.SourceAlias.ToUpper() == myAlias)))
                {
                    DocumentEntity newObj = null;
                    if (qa.RoleClass == null)
                        newObj = Parent.AddAssociated(qa.RoleName);
                    else
                    {
                        newObj = (DocumentEntity)Parent.AddAssociated(qa.RoleName, Activator.CreateInstance(qa.RoleClass) as DocumentEntity);

                    }
                    ht.Add(qa.Alias, newObj);

                    CreateAssociatedEntities(ht, newObj, qa.Alias, qas);
                }
            }
        }

        /// <summary>
        /// Mirrors the walk in CreateAssociatedEntities over one result row. An empty OBID means
        /// the LEFT JOIN found nothing under that alias, so the whole subtree below it is skipped.
        /// </summary>
        private void ReadEntityQueryResults(OracleDataReader reader, DocumentEntity Parent, string ParentAlias, QueryAssociationList qas)
        {
            string myAlias = null;
            if (ParentAlias != null)
                myAlias = ParentAlias.ToUpper();


            foreach (QueryAssociation qa in qas)
            {
                if ((myAlias == null) && (qa.SourceAlias == null) ||
                    ((qa.SourceAlias != null) && (qa.SourceAlias.ToUpper() == myAlias)))
                {

                    // The key is read from the column "Alias_" plus this wrapper's primary key
                    // name.
                    Guid obid = ReadAliasOBID(Parent.GetAssociatedType(qa.RoleName), reader, null, qa.Alias);
                    if (obid != Guid.Empty)
                    {
                        DocumentEntity child = null;
                        child = Parent.Associated[qa.RoleName].AsList.FindEntity(new OID(obid.ToString()));
                        //Why create a new entity that already exists?
                        if (child == null)
                        {
                            child = (DocumentEntity)Parent.CreateAssociated(qa.RoleName, qa.RoleClass);
                            // No ordinal map is passed, so each column is looked up by
                            // "Alias_Name", and a column missing from the SELECT throws.
                            PopulateAttributesFromReader(child, reader, qa.Alias, null);
                            PopulateKeysFromReader(child, reader, qa.Alias);
                            Parent.AddAssociated(qa.RoleName, child);
                            // as Search does: the parent's keys are refreshed once its associated entity is in
                            Parent.OnAfterLoad(false);
                        }
                        ReadEntityQueryResults(reader, child, qa.Alias, qas);
                        child.OnAfterLoad(false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds and executes the search SELECT and returns the open reader, which the caller must
        /// dispose. An association entry can be "Role[fragment]": the bracketed part is removed
        /// from the role name and appended to that join's ON condition, so it filters the joined
        /// rows, not the root rows. MaxResults is enforced by the callers' read loops.
        /// </summary>
        private OracleDataReader CustomSearchReader(string sWhere, string[] sDistinct, string sOrderBy, String[] Associations, String[] ParamNames, object[] ParamValues, int MaxResults)
        {
            AxTrace.TraceEnter();

            OracleDataReader Reader = null;
            String[] Assoc = null;
            if (Associations != null)
                Assoc = new String[Associations.Length];

            // A fresh instance is created, and the associations are added to it, so that each
            // role's AsObject yields a template for the field list and join metadata.
            m_Entity = (DocumentEntity)Activator.CreateInstance(m_EntityType);

            if (Associations != null)
            {
                for (int i = 0; i < Associations.Length; i++)
                {
                    String tmpWhere = Associations[i];
                    ExtractWhere(ref tmpWhere);
                    Assoc[i] = tmpWhere;
                    //Add the association to the list of associations - otherwise the join clauses below will not work
                    m_Entity.AddAssociated(tmpWhere);
                }
            }

            if ((ParamNames != null) && (ParamNames.Length != ParamValues.Length))
                throw new DBEntityException("Length of ParamNames <> Length of ParamValues");

            StringBuilder sql = new StringBuilder();
            if (Associations != null)
            {
                sql.Append(String.Format("SELECT {0}", DBFieldList));

                // Composite number i+1 gives association i the same alias that AliasFromComposite
                // and CreateAttributeDBMap later compute when reading.
                for (int i = 0; i < Associations.Length; i++)
                {
                    string AssocName = Assoc[i];
                    Association RHS = m_Entity.Associated[AssocName];
                    DocumentEntity tEntity = (DocumentEntity)m_Entity.Associated[AssocName].AsObject;
                    sql.Append(String.Format(", {0}", AttributeFieldList(tEntity, i + 1)));
                }
                sql.Append(String.Format(" FROM {0}", DBTableName));
                for (int i = 0; i < Associations.Length; i++)
                {
                    string tmpWhere = Associations[i];
                    string assocWhere = ExtractWhere(ref tmpWhere);

                    Association Ins = m_Entity.Associated[tmpWhere];
                    string tEntName = Ins.ClassName;
                    DocumentEntity tEntity = (DocumentEntity)m_Entity.Associated[Ins.Name].AsObject;
                    PersistenceInfo pInfo = GetPersistenceInfo(tEntity.GetType());
                    if ((pInfo != null) && (pInfo.TableAliasName != null))
                        tEntName = pInfo.TableAliasName;

                    string fkName = "";
                    bool bIsAggregated = false;
                    // The first role on the target that is not a source and points back at the
                    // root's class supplies the key column. IsAggregatedAt on it means the root
                    // holds the key instead.
                    foreach (Association TAssoc in tEntity.Associated)
                    {
                        if (!TAssoc.IsSource && (TAssoc.ClassName == m_Entity.GetType().Name))
                        {
                            fkName = TAssoc.ForeignKeyName;
                            if (TAssoc.Aggregation == AggregationType.IsAggregatedAt)
                                bIsAggregated = true;
                            break;
                        }
                    }
                    // No role on the target (a self reference such as AeeBusRole.Company), or a single Composition: the source holds the key.
                    if (fkName.Length == 0 || IsSingleComposition(Ins))
                        bIsAggregated = true;

                    String insDBName = Ins.ClassName;
                    //Associated Data May be in a History Table as well
                    //We are going to use OID for the join conditions
                    if (!bIsAggregated)
                    {
                        // For example, class Line with alias Ln, at index 0, fkName Order_FK, root
                        // table Order and key OBID gives " LEFT JOIN Line Ln1 on
                        // Ln1.Order_FK=Order.OBID".
                        sql.Append(String.Format(" LEFT JOIN {0} {5}{3} on {5}{3}.{1}={2}.{4}", insDBName, fkName, DBTableName, i + 1, m_PrimaryKey, tEntName));
                        // The BranchId condition depends only on whether the target is versioned.
                        if (CheckEntityForVersioning(tEntity.GetType()))
                            sql.Append(String.Format(" and {0}{1}.BranchId={2}.BranchId", tEntName, i + 1, DBTableName));
                    }
                    else
                    {
                        // Here the root holds the key, so "Lines[...]" at index 0 gives " LEFT
                        // JOIN Line Ln1 on Ln1.OBID=Order.Lines_FK".
                        sql.Append(String.Format(" LEFT JOIN {0} {4}{3} on {4}{3}.OBID={2}.{1}", insDBName, tmpWhere + "_FK", DBTableName, i + 1, tEntName));
                        if (CheckEntityForVersioning(tEntity.GetType()))
                            sql.Append(String.Format(" and {0}{1}.BranchId={2}.BranchId", tEntName, i + 1, DBTableName));
                    }
                    // The bracketed fragment is prefixed with the join alias. For example, "QTY >
                    // 0" becomes " AND Ln1.QTY > 0" inside the ON condition.
                    if (assocWhere != "")
                        sql.Append(String.Format(" AND {0}{1}.{2}", tEntName, i + 1, assocWhere));
                }

            }
            else
            {
                if (sDistinct == null)
                {
                    sql.Append(String.Format("SELECT {0} FROM {1}", DBFieldList, DBTableName));
                }
                else
                {
                    // The check comes before any SQL is built, so the caller gets
                    // InvalidOperationException, not a database error.
                    if (LockRows)
                    {
                        throw new InvalidOperationException("Cannot execute a distinct query with row locking specified");
                    }
                    else
                    {
                        // Only the named attributes are listed, without the key column, so the
                        // rows cannot be matched by OBID afterwards.
                        sql.Append(String.Format("SELECT DISTINCT {0} FROM {1}", FilteredDBFieldList(sDistinct), DBTableName));
                    }
                }
            }
            bool bWhereHasBeenIncluded = false;
            if (CheckEntityForVersioning(m_EntityType))
            {
                // As in ExecuteQuery, the branch of the fresh instance is written into the SQL as
                // a literal.
                sql.Append(String.Format(" WHERE {0}.BranchId = {1}", DBTableName, m_Entity.OID.BranchID));
                bWhereHasBeenIncluded = true;
            }

            if ((sWhere != null) && (sWhere.Length > 0))
            {
                if (bWhereHasBeenIncluded)
                    sql.Append(" AND " + sWhere);
                else
                    sql.Append(" WHERE " + sWhere);
            }
            if ((sOrderBy != null) && (sOrderBy.Length > 0))
                sql.Append(" ORDER BY " + sOrderBy);

            sql.Append(LockSql);

            try
            {
                DateTime start = DateTime.Now;
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(sql.ToString()))
                {
                    cmd.BindByName = true;

                    if (ParamNames != null)
                    {
                        for (int i = 0; i < ParamNames.Length; i++)
                            cmd.Parameters.Add(ParamNames[i], ValidateParameter(ParamValues[i]));
                    }

                    // The reader is returned while the command object goes out of scope. The
                    // logged time covers execution only.
                    Reader = cmd.ExecuteReader();
                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCHREADER) " + sql.ToString() + "\n" + e.Message, e);
            }
            AxTrace.TraceExit();
            return Reader;
        }

        /// <summary>
        /// Builds the same SQL as the overload above, then runs it twice: once wrapped in a COUNT
        /// for totalRecords, and once inside a ROWNUM window holding the requested page. The page
        /// number starts at 1.
        /// </summary>
        private OracleDataReader CustomSearchReader(string sWhere, string[] sDistinct, string sOrderBy, String[] Associations, String[] ParamNames, object[] ParamValues, int page, int pageSize, out long totalRecords)
        {
            AxTrace.TraceEnter();

            OracleDataReader Reader = null;
            String[] Assoc = null;
            if (Associations != null)
                Assoc = new String[Associations.Length];

            m_Entity = (DocumentEntity)Activator.CreateInstance(m_EntityType);

            if (Associations != null)
            {
                for (int i = 0; i < Associations.Length; i++)
                {
                    String tmpWhere = Associations[i];
                    ExtractWhere(ref tmpWhere);
                    Assoc[i] = tmpWhere;
                    //Add the association to the list of associations - otherwise the join clauses below will not work
                    m_Entity.AddAssociated(tmpWhere);
                }
            }

            if ((ParamNames != null) && (ParamNames.Length != ParamValues.Length))
                throw new DBEntityException("Length of ParamNames <> Length of ParamValues");

            StringBuilder sql = new StringBuilder();
            if (Associations != null)
            {
                sql.Append(String.Format("SELECT {0}", DBFieldList));

                for (int i = 0; i < Associations.Length; i++)
                {
                    string AssocName = Assoc[i];
                    Association RHS = m_Entity.Associated[AssocName];
                    DocumentEntity tEntity = (DocumentEntity)m_Entity.Associated[AssocName].AsObject;
                    sql.Append(String.Format(", {0}", AttributeFieldList(tEntity, i + 1)));
                }
                sql.Append(String.Format(" FROM {0}", DBTableName));
                for (int i = 0; i < Associations.Length; i++)
                {
                    string tmpWhere = Associations[i];
                    string assocWhere = ExtractWhere(ref tmpWhere);

                    Association Ins = m_Entity.Associated[tmpWhere];
                    string tEntName = Ins.ClassName;
                    DocumentEntity tEntity = (DocumentEntity)m_Entity.Associated[Ins.Name].AsObject;
                    PersistenceInfo pInfo = GetPersistenceInfo(tEntity.GetType());
                    if ((pInfo != null) && (pInfo.TableAliasName != null))
                        tEntName = pInfo.TableAliasName;

                    string fkName = "";
                    bool bIsAggregated = false;
                    foreach (Association TAssoc in tEntity.Associated)
                    {
                        if (!TAssoc.IsSource && (TAssoc.ClassName == m_Entity.GetType().Name))
                        {
                            fkName = TAssoc.ForeignKeyName;
                            if (TAssoc.Aggregation == AggregationType.IsAggregatedAt)
                                bIsAggregated = true;
                            break;
                        }
                    }
                    // No role on the target (a self reference such as AeeBusRole.Company), or a single Composition: the source holds the key.
                    if (fkName.Length == 0 || IsSingleComposition(Ins))
                        bIsAggregated = true;

                    String insDBName = Ins.ClassName;
                    //Associated Data May be in a History Table as well
                    //We are going to use OID for the join conditions
                    if (!bIsAggregated)
                    {
                        sql.Append(String.Format(" LEFT JOIN {0} {5}{3} on {5}{3}.{1}={2}.{4}", insDBName, fkName, DBTableName, i + 1, m_PrimaryKey, tEntName));
                        if (CheckEntityForVersioning(tEntity.GetType()))
                            sql.Append(String.Format(" and {0}{1}.BranchId={2}.BranchId", tEntName, i + 1, DBTableName));
                    }
                    else
                    {
                        sql.Append(String.Format(" LEFT JOIN {0} {4}{3} on {4}{3}.OBID={2}.{1}", insDBName, tmpWhere + "_FK", DBTableName, i + 1, tEntName));
                        if (CheckEntityForVersioning(tEntity.GetType()))
                            sql.Append(String.Format(" and {0}{1}.BranchId={2}.BranchId", tEntName, i + 1, DBTableName));
                    }
                    if (assocWhere != "")
                        sql.Append(String.Format(" AND {0}{1}.{2}", tEntName, i + 1, assocWhere));
                }

            }
            else
            {
                if (sDistinct == null)
                {
                    sql.Append(String.Format("SELECT {0} FROM {1}", DBFieldList, DBTableName));
                }
                else
                {
                    if (LockRows)
                    {
                        throw new InvalidOperationException("Cannot execute a distinct query with row locking specified");
                    }
                    else
                    {
                        sql.Append(String.Format("SELECT DISTINCT {0} FROM {1}", FilteredDBFieldList(sDistinct), DBTableName));
                    }
                }
            }
            bool bWhereHasBeenIncluded = false;
            if (CheckEntityForVersioning(m_EntityType))
            {
                sql.Append(String.Format(" WHERE {0}.BranchId = {1}", DBTableName, m_Entity.OID.BranchID));
                bWhereHasBeenIncluded = true;
            }

            if ((sWhere != null) && (sWhere.Length > 0))
            {
                if (bWhereHasBeenIncluded)
                    sql.Append(" AND " + sWhere);
                else
                    sql.Append(" WHERE " + sWhere);
            }
            if ((sOrderBy != null) && (sOrderBy.Length > 0))
                sql.Append(" ORDER BY " + sOrderBy);

            sql.Append(LockSql);

            try
            {
                DateTime start = DateTime.Now;
                // The count query binds the same caller parameters again, by name.
                using (OracleCommand cmd = m_Conn.CreateOracleCommand("SELECT Count(*)  FROM  (" + sql.ToString() + ")"))
                {
                    cmd.BindByName = true;

                    if (ParamNames != null)
                    {
                        for (int i = 0; i < ParamNames.Length; i++)
                            cmd.Parameters.Add(ParamNames[i], ValidateParameter(ParamValues[i]));
                    }

                    object count = cmd.ExecuteScalar();
                    if (count != null)
                        totalRecords = Convert.ToInt64(count);
                    else
                        totalRecords = 0;

                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                }

                int totalPageNumbers = (int)Math.Ceiling((double)totalRecords / pageSize);
                // For example, page 3 with pageSize 20 gives fromRecord 40 and toRecord 60. With
                // 45 records in total, toRecord is capped at 45, so rows 41 to 45 come back.
                long fromRecord = (page - 1) * pageSize;
                long toRecord = fromRecord + pageSize;
                toRecord = toRecord >= totalRecords ? totalRecords : toRecord;

                start = DateTime.Now;
                // Oracle's ROWNUM window: the inner query numbers the already-ordered rows and
                // keeps those up to toRecord, and the outer query drops those up to fromRecord.
                // The extra RNUM column does no harm, because the column maps look values up by
                // name.
                using (OracleCommand cmd = m_Conn.CreateOracleCommand("SELECT *  FROM  ( SELECT pResult.*, rownum rnum FROM (" + sql.ToString() + ") pResult WHERE rownum <= :toRecord ) WHERE rnum > :fromRecord"))
                {
                    cmd.BindByName = true;

                    cmd.Parameters.Add("fromRecord", fromRecord);
                    cmd.Parameters.Add("toRecord", toRecord);
                    if (ParamNames != null)
                    {
                        for (int i = 0; i < ParamNames.Length; i++)
                            cmd.Parameters.Add(ParamNames[i], ValidateParameter(ParamValues[i]));
                    }

                    Reader = cmd.ExecuteReader();
                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCHREADER) " + sql.ToString() + "\n" + e.Message, e);
            }
            AxTrace.TraceExit();
            return Reader;
        }

        /// <summary>
        /// Turns the CustomSearchReader rows into typed entities. Without sDistinct, root entities
        /// are merged by OBID and every row may add one entity per association, found by its own
        /// OBID. With sDistinct, every row becomes a new root entity and no foreign keys are read.
        /// </summary>
        public EntityList CustomSearch(string sWhere, string[] sDistinct, string sOrderBy, String[] Associations, String[] ParamNames, object[] ParamValues, int MaxResults)
        {
            AxTrace.TraceEnter();

            //Returned EntityList
            EntityList retList = null;

            try
            {
                // These are the role names with any "[...]" join filter removed, used to reach
                // each association on the loaded entities.
                string[] Assoc = null;
                if (Associations != null)
                    Assoc = new String[Associations.Length];
                //Look to see if there are any join attributes we should trim off
                if (Associations != null)
                {
                    for (int i = 0; i < Associations.Length; i++)
                    {
                        String tmpWhere = Associations[i];
                        ExtractWhere(ref tmpWhere);
                        Assoc[i] = tmpWhere;
                    }
                }

                retList = new EntityList(0, m_EntityType, null);

                using (OracleDataReader Reader = CustomSearchReader(sWhere, sDistinct, sOrderBy, Associations, ParamNames, ParamValues, MaxResults))
                {
                    // Column ordinals are resolved once for this reader. Index 0 is the root and
                    // index i+1 is association i, so every row reads by position, not by name.
                    ArrayList atts = CreateAttributeDBMap(Reader, Associations);

                    // MaxResults counts root entities, not rows, so a root spread over several
                    // joined rows counts once.
                    while (Reader.Read() && (MaxResults == 0 || MaxResults > retList.Count))
                    {
                        bool bIsNew = false;
                        DocumentEntity retEnt = null;
                        Guid tmpOBID = Guid.Empty;
                        if (sDistinct == null)
                        {
                            //Try to find the item if it's already in the list
                            tmpOBID = ReadCompositeOBID(m_EntityType, Reader, atts, 0);
                            retEnt = retList.FindEntity(new OID(tmpOBID.ToString()));
                            if (retEnt == null)
                                bIsNew = true;
                        }
                        else
                            bIsNew = true;
                        //Create a new object
                        if (bIsNew)
                        {
                            retEnt = CreateTypedEntity();
                            if (sDistinct == null)
                            {
                                PopulateAttributesFromReader(retEnt, Reader, atts);
                                PopulateKeysFromReader(retEnt, Reader);
                            }
                            else
                                PopulateAttributesFromReader(retEnt, Reader, 0, atts, sDistinct);

                            retEnt.OnAfterLoad(false);
                            retList.Add(retEnt);
                        }
                        if (Associations != null)
                        {
                            for (int i = 0; i < Associations.Length; i++)
                            {
                                DocumentEntity tmpEnt = null;
                                Type EntityType = retEnt.GetAssociatedType(Assoc[i]);
                                tmpOBID = ReadCompositeOBID(EntityType, Reader, atts, i + 1);
                                // An empty OBID means the LEFT JOIN found no associated row for
                                // this root on this row.
                                if (tmpOBID != Guid.Empty)
                                {
                                    tmpEnt = retEnt.Associated[Assoc[i]].AsList.FindEntity(new OID(tmpOBID.ToString()));
                                    if (tmpEnt == null)
                                    {
                                        tmpEnt = retEnt.CreateAssociated(Assoc[i]);
                                        PopulateAttributesFromReader(tmpEnt, Reader, i + 1, atts);
                                        PopulateKeysFromReader(tmpEnt, Reader, i + 1);
                                        retEnt.AddAssociated(Assoc[i], tmpEnt);
                                        retEnt.OnAfterLoad(false);
                                    }
                                    tmpEnt.OnAfterLoad(false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCH)\n" + e.Message, e);
            }
            finally
            {
                m_Entity = null;
            }
            AxTrace.TraceExit();
            return retList;
        }

        /// <summary>
        /// Paged form of CustomSearch. Every row in the window is read, and totalRecords comes from
        /// the count query. The window counts rows, so a root with several joined rows takes
        /// several slots in it.
        /// </summary>
        public EntityList CustomSearch(string sWhere, string[] sDistinct, string sOrderBy, String[] Associations, String[] ParamNames, object[] ParamValues, int page, int pageSize, out long totalRecords)
        {
            AxTrace.TraceEnter();

            //Returned EntityList
            EntityList retList = null;

            try
            {
                string[] Assoc = null;
                if (Associations != null)
                    Assoc = new String[Associations.Length];
                //Look to see if there are any join attributes we should trim off
                if (Associations != null)
                {
                    for (int i = 0; i < Associations.Length; i++)
                    {
                        String tmpWhere = Associations[i];
                        ExtractWhere(ref tmpWhere);
                        Assoc[i] = tmpWhere;
                    }
                }

                retList = new EntityList(0, m_EntityType, null);

                using (OracleDataReader Reader = CustomSearchReader(sWhere, sDistinct, sOrderBy, Associations, ParamNames, ParamValues, page, pageSize, out totalRecords))
                {
                    ArrayList atts = CreateAttributeDBMap(Reader, Associations);

                    while (Reader.Read())
                    {
                        bool bIsNew = false;
                        DocumentEntity retEnt = null;
                        Guid tmpOBID = Guid.Empty;
                        if (sDistinct == null)
                        {
                            //Try to find the item if it's already in the list
                            tmpOBID = ReadCompositeOBID(m_EntityType, Reader, atts, 0);
                            retEnt = retList.FindEntity(new OID(tmpOBID.ToString()));
                            if (retEnt == null)
                                bIsNew = true;
                        }
                        else
                            bIsNew = true;
                        //Create a new object
                        if (bIsNew)
                        {
                            retEnt = CreateTypedEntity();
                            if (sDistinct == null)
                            {
                                PopulateAttributesFromReader(retEnt, Reader, atts);
                                PopulateKeysFromReader(retEnt, Reader);
                            }
                            else
                                PopulateAttributesFromReader(retEnt, Reader, 0, atts, sDistinct);

                            retEnt.OnAfterLoad(false);
                            retList.Add(retEnt);
                        }
                        if (Associations != null)
                        {
                            for (int i = 0; i < Associations.Length; i++)
                            {
                                DocumentEntity tmpEnt = null;
                                Type EntityType = retEnt.GetAssociatedType(Assoc[i]);
                                tmpOBID = ReadCompositeOBID(EntityType, Reader, atts, i + 1);
                                if (tmpOBID != Guid.Empty)
                                {
                                    tmpEnt = retEnt.Associated[Assoc[i]].AsList.FindEntity(new OID(tmpOBID.ToString()));
                                    if (tmpEnt == null)
                                    {
                                        tmpEnt = retEnt.CreateAssociated(Assoc[i]);
                                        PopulateAttributesFromReader(tmpEnt, Reader, i + 1, atts);
                                        PopulateKeysFromReader(tmpEnt, Reader, i + 1);
                                        retEnt.AddAssociated(Assoc[i], tmpEnt);
                                        retEnt.OnAfterLoad(false);
                                    }
                                    tmpEnt.OnAfterLoad(false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCH)\n" + e.Message, e);
            }
            finally
            {
                m_Entity = null;
            }
            AxTrace.TraceExit();
            return retList;
        }




        /// <summary>
        /// Returns the raw search rows as a DataTable. The columns take the reader's names and
        /// types, association columns keep their alias prefixes, and no entity mapping or merging
        /// is done. MaxResults limits the rows, with 0 meaning all.
        /// </summary>
        public DataTable CustomSearchTable(string sWhere, string sOrderBy, String[] Associations, String[] ParamNames, object[] ParamValues, int MaxResults)
        {
            AxTrace.TraceEnter();

            //Returned DataTable
            DataTable retList = null;

            try
            {

                //If we are going to coerce a datatable, we can just populate it from the 
                //column metadata from the underlying table
                using (OracleDataReader Reader = CustomSearchReader(sWhere, null, sOrderBy, Associations, ParamNames, ParamValues, MaxResults))
                {


                    retList = new DataTable();

                    //Setup the data table structure
                    for (int i = 0; i < Reader.FieldCount; i++)
                        retList.Columns.Add(Reader.GetName(i), Reader.GetFieldType(i));

                    while (Reader.Read() && (MaxResults == 0 || MaxResults > retList.Rows.Count))
                    {
                        DataRow row = retList.NewRow();
                        //Create a new object
                        for (int i = 0; i < Reader.FieldCount; i++)
                            row[i] = Reader[i];
                        retList.Rows.Add(row);
                    }
                }

            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (CUSTOMSEARCH) \n" + e.Message, e);
            }
            finally
            {
                m_Entity = null;
            }
            AxTrace.TraceExit();
            return retList;
        }

        /// <summary>
        /// Any parameter still holding an OracleClob is detached and disposed. Null commands or
        /// parameter collections are ignored.
        /// </summary>
        private static void DisposeClobs(OracleCommand cmd)
        {
            if (cmd == null || cmd.Parameters == null)
                return;
            foreach (OracleParameter parameter in cmd.Parameters)
            {
                OracleClob clob = parameter.Value as OracleClob;
                if (clob != null)
                {
                    parameter.Value = null;
                    clob.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls PACKAGE.INSERT&lt;ENTITY&gt;, binding parameters by name: the key (with branch
        /// when versioned, but no timestamp), one parameter per attribute, then one per stored
        /// foreign key.
        /// </summary>
        private void DoInsert()
        {
            AxTrace.TraceEnter();
            AxTrace.TraceMessage("Inserting Entity of Type {0}", m_EntityType.Name);
            try
            {
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(this.InsertSProc))
                {
                    DateTime start = DateTime.Now;
                    try
                    {
                        cmd.BindByName = true;
                        cmd.CommandType = CommandType.StoredProcedure;
                        PopulateOBIDParameter(cmd, true, false, true);
                        PopulateAttributeParameters(cmd);
                        PopulateKeyParameters(cmd);
                        int recs = cmd.ExecuteNonQuery();
                        ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                    }
                    finally
                    {
                        // The finally block runs whether or not execution succeeded, so any CLOB
                        // parameters are always released.
                        DisposeClobs(cmd);
                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException(e);
            }
            AxTrace.TraceExit();

        }

        /// <summary>
        /// Same parameters as DoInsert, sent to PACKAGE.UPDATE&lt;ENTITY&gt;. A failure is wrapped
        /// together with the procedure name.
        /// </summary>
        private void DoUpdate()
        {
            AxTrace.TraceEnter();
            try
            {
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(this.UpdateSProc))
                {
                    try
                    {
                        DateTime start = DateTime.Now;
                        cmd.BindByName = true;
                        cmd.CommandType = CommandType.StoredProcedure;
                        PopulateOBIDParameter(cmd, true, false, true);
                        PopulateAttributeParameters(cmd);
                        PopulateKeyParameters(cmd);
                        int recs = cmd.ExecuteNonQuery();
                        ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                    }
                    finally
                    {
                        DisposeClobs(cmd);
                    }
                }
            }
            catch (Exception e)
            {

                throw new DBEntityException(UpdateSProc, e);
            }

            AxTrace.TraceExit();

        }

        /// <summary>
        /// Only the key is sent. When the entity is versioned, the branch and a NULL inTimeStamp
        /// are sent as well.
        /// </summary>
        private void DoDelete()
        {
            AxTrace.TraceEnter();

            try
            {
                using (OracleCommand cmd = m_Conn.CreateOracleCommand(this.DeleteSProc))
                {
                    DateTime start = DateTime.Now;
                    cmd.CommandType = CommandType.StoredProcedure;
                    PopulateOBIDParameter(cmd, true, true, true);
                    int recs = cmd.ExecuteNonQuery();
                    ExecutionLog.Add(new OracleExecutionLog(cmd.CommandText, cmd.Parameters, DateTime.Now - start));
                }
            }
            catch (Exception e)
            {

                throw new DBEntityException(e);
            }

            AxTrace.TraceExit();
        }

        /// <summary>
        /// Finds the Document Entity with the specified key in the database. The wrapper must not already be initialized with a document entity.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Entity Find(OID key)
        {
            AxTrace.TraceEnter();
            if (m_Entity == null)
            {
                //Create an Instance of the EntityType
                m_Entity = (DocumentEntity)CreateTypedEntity();
                m_Entity.OID.CopyFrom(key);
                AxTrace.TraceExit();
                return Find();
            }
            else
            {
                throw new DBEntityException("dbEntity already populated with an entity and a key, can't reload it");
            }
        }


        /// <summary>
        /// Finds the Document Entity with the key as populated in document entity in the database
        /// </summary>
        /// <returns></returns>
        public Entity Find()
        {
            AxTrace.TraceEnter();
            DocumentEntity retEnt = null;
            string sql = null;
            try
            {
                foreach (Type subType in EntitySubTypes(m_EntityType))
                {
                    DBEntity newPersist = new DBEntity(m_EntityType.Assembly.GetName().Name, m_EntityType.Namespace, subType.Name);
                    newPersist.m_Conn = m_Conn;
                    newPersist.LockRows = LockRows;
                    retEnt = (DocumentEntity)newPersist.Find(m_Entity.OID);
                    if (retEnt != null)
                    {
                        break;
                    }
                }

                if (retEnt == null)
                {
                    bool bUseSnapshotDate = false;

                    if (IsVersioned)
                    {
                        // With no date component in the OID, the currently valid row is read (DVS
                        // in the future). Otherwise the row valid at the OID's timestamp is read
                        // (DVC <= ts < DVS).
                        if (!m_Entity.OID.HasDateComponent)
                            sql = String.Format("SELECT {0} FROM {1} WHERE {2} = :{2} AND BranchID = :BranchId AND DVS > CURRENT_TIMESTAMP", DBFieldList, DBTableName, m_PrimaryKey);
                        else
                        {
                            sql = String.Format("SELECT {0} FROM {1} WHERE {2} = :{2} AND BranchID = :BranchId AND DVC <= :inTimestamp AND DVS > :inTimestamp", DBFieldList, DBTableName, m_PrimaryKey);
                            bUseSnapshotDate = true;
                        }

                    }
                    else
                        sql = String.Format("SELECT {0} FROM {1} WHERE {2} = :{2}", DBFieldList, DBTableName, m_PrimaryKey);
                    sql = sql + LockSql;
                    AxTrace.TraceMessage("Find SQL: {0} ", sql);
                    using (OracleCommand cmd = m_Conn.CreateOracleCommand(sql))
                    {
                        // BindByName stays at its default here, so ODP.NET binds by position. The
                        // parameters are added in the order key, branch, timestamp, second
                        // timestamp, filling the placeholders in that order, which is why the
                        // timestamp is bound once for each occurrence of :inTimestamp.
                        PopulateOBIDParameter(cmd, IsVersioned, bUseSnapshotDate, false);
                        DateTime ts = m_Entity.OID.DateTime;
                        if (bUseSnapshotDate)
                            cmd.Parameters.Add("inTimeStamp2", OracleDbType.TimeStamp).Value = ts;
                        using (OracleDataReader Reader = cmd.ExecuteReader())
                        {
                            try
                            {

                                if (Reader.Read())
                                {
                                    PopulateAttributesFromReader(m_Entity, Reader);
                                    PopulateKeysFromReader(m_Entity, Reader);
                                    m_Entity.OnAfterLoad(false);
                                    retEnt = m_Entity;
                                }
                                else
                                {
                                    AxTrace.TraceMessage("Object " + m_Entity.OID + " not found in table " + DBTableName);
                                }
                            }
                            finally
                            {
                                //Always call Close when done reading.
                                Reader.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException("Loading entity from db (FIND) " + sql, e);
            }
            AxTrace.TraceExit();
            return retEnt;
        }

        /// <summary>
        /// Builds the SELECT field list for a Document Entity
        /// </summary>
        /// <param name="ent">The Document Entity whose fields are listed</param>
        /// <param name="Alias">The alias that was used for the Document Entity when it was defined in the database</param>
        /// <returns></returns>
        protected String AttributeFieldList(DocumentEntity ent, String Alias)
        {
            StringBuilder sqlStr = new StringBuilder();
            string tableName = ent.GetType().Name;
            Type enumType = Type.GetType("System.Enum");

            string theAlias = Alias;
            // The temporary wrapper reads the entity's own PersistenceInfo, so the key name and
            // alias are that entity's, not this wrapper's.
            DBEntity tmpPers = new DBEntity(ent);
            if ((Alias == null) && (tmpPers.ShortAlias != null))
                theAlias = tmpPers.ShortAlias;
            else
                if (Alias == null)
                    theAlias = tableName;

            //Append the OBID
            sqlStr.Append(string.Format("{0}.{1} as {0}_{1}", theAlias, tmpPers.PrimaryKeyName));

            foreach (EntityAttribute attr in ent.Attributes)
            {
                if (!attr.AttributeType.BaseType.Equals(enumType))
                {
                    if (Alias != null)
                        sqlStr.Append(string.Format(", {0}.{1} as {0}_{1}", theAlias, attr.Name));
                    else
                        sqlStr.Append(string.Format(", {0}.{1}", tableName, attr.Name));
                }
            }
            //Enumerate Again for the enums - they need to come after the attributes
            foreach (EntityAttribute attr in ent.Attributes)
            {
                if (attr.AttributeType.BaseType.Equals(enumType))
                {
                    if (Alias != null)
                        sqlStr.Append(string.Format(", {0}.{1}_FK as {0}_{1}_FK", theAlias, attr.Name));
                    else
                        sqlStr.Append(string.Format(", {0}.{1}_FK", tableName, attr.Name));

                }
            }
            foreach (Association assoc in ent.Associated)
                if (NeedsForeignKey(assoc))
                {
                    string foreignKeyName = assoc.ForeignKeyName;
                    if (Alias != null)
                        sqlStr.Append(string.Format(", {0}.{1} as {0}_{1}", theAlias, foreignKeyName));
                    else
                        sqlStr.Append(string.Format(", {0}.{1}", tableName, foreignKeyName));
                }
            return sqlStr.ToString();
        }

        /// <summary>
        /// This overload turns a composite number into an alias, so number 0 produces the unaliased
        /// form.
        /// </summary>
        protected String AttributeFieldList(DocumentEntity ent, int CompositeNumber)
        {
            return AttributeFieldList(ent, AliasFromComposite(ent, CompositeNumber));
        }

        private static string AliasFromComposite(Entity ent, int CompositeNumber)
        {
            return AliasFromComposite(ent.GetType(), CompositeNumber);
        }

        /// <summary>
        /// Composite number 0 gives null, meaning unaliased root columns. Any other number n gives
        /// TableAliasName plus n, or the type name plus n without the attribute. For example, alias
        /// "Ln" at 2 gives "Ln2", and class Line without the attribute gives "Line2".
        /// </summary>
        private static string AliasFromComposite(Type typ, int CompositeNumber)
        {
            PersistenceInfo pInfo = GetPersistenceInfo(typ);
            if (CompositeNumber != 0)
            {
                if (pInfo != null)
                    return string.Format("{0}{1}", pInfo.TableAliasName, CompositeNumber.ToString());
                else
                    return string.Format("{0}{1}", typ.Name, CompositeNumber.ToString());
            }
            return null;
        }

        /// <summary>
        /// Creates a field list with <*I AttrName  WHERE AttrName defined for each attribute and foreign key in the Database Entity
        /// </summary>
        protected String FieldList(DocumentEntity ent, String sPrefix, Boolean bUpdate)
        {
            AxTrace.TraceEnter();
            StringBuilder sql = new StringBuilder();

            //What is the table name
            string tableName = this.DBTableName;

            if (bUpdate)
                sql.Append(String.Format("{0}.{1}=", tableName, m_PrimaryKey));
            
            if (!string.IsNullOrWhiteSpace(m_PrimaryKey))
            {
                if (sPrefix == " ")
                    sql.Append(String.Format("{0}.{1}", tableName, m_PrimaryKey));
                else
                    sql.Append(String.Format("{0}in{1}", sPrefix, m_PrimaryKey));
            }

            //if the underlying table is a bitemporal table we need to always write out the branch id column
            if (m_IsVersioned)
            {
                if (bUpdate)
                    sql.Append(String.Format(", {0}.BRANCHID=", tableName));

                if (sPrefix == " ")
                    sql.Append(String.Format(", {0}.BRANCHID", tableName));
                else
                    sql.Append(String.Format(", {0}inBRANCHID", sPrefix));
            }
            //First Run For attributes
            foreach (EntityAttribute attr in ent.Attributes)
            {
                string sEntpty = GetAttributeSQL(attr, sPrefix, tableName, bUpdate);
                if (sEntpty!="")
                    sql.Append(", " + sEntpty);
            }
            //Associations
            foreach (Association assoc in ent.Associated)
                if (NeedsForeignKey(assoc))
                {
                    string foreignKeyName = assoc.ForeignKeyName;
                    if (sPrefix != " ")
                        foreignKeyName = "in" + assoc.FKRoleName;

                    if (bUpdate)
                        sql.Append(String.Format(", {2}.{0}={1}{0}", foreignKeyName, sPrefix, tableName));
                    else
                    {
                        if (sPrefix == " ")
                            sql.Append(String.Format(", {0}.{1}", tableName, foreignKeyName));
                        else
                            sql.Append(String.Format(", {0}{1}", sPrefix, foreignKeyName));
                    }
                }

            string result = sql.ToString().Trim();

            // When the key name is blank, the list would start with ", ", which is removed here so
            // the first entry is a column.
            if (result.StartsWith(", "))
                result = result.Substring(2, result.Length - 2);

            AxTrace.TraceExit();
            return result;
        }

        /// <summary>
        /// The column name comes from DBAttrName (uppercased, leading "_" dropped, "_FK" added for
        /// enums). The parameter name comes from DBParameterName ("in" plus the uppercased name,
        /// with no "_FK"). Both branches format the text the same way, and a null sTableName gives
        /// bare names. For example, enum "_Status" gives "T.STATUS_FK" or ":inSTATUS".
        /// </summary>
        private string GetAttributeSQL(EntityAttribute attr, string sPrefix, string sTableName, Boolean bUpdate)
        {
            Type enumType = Type.GetType("System.Enum");
            string sql = "";
            string atrName;

            if (!attr.AttributeType.BaseType.Equals(enumType))
            {
                if (sPrefix == " ")
                    atrName = DBAttrName(attr);
                else
                    atrName = DBParameterName(attr, MapAttributeToOracleType(attr));

                if (bUpdate)
                    sql = String.Format("{2}.{0}={1}{0}", atrName, sPrefix, sTableName);
                else
                {
                    if (sPrefix == " ")
                    {
                        if (sTableName != null)
                            sql = String.Format("{0}.{1}", sTableName, atrName);
                        else
                            sql = atrName;
                    }
                    else
                        sql = String.Format("{0}{1}", sPrefix, atrName);
                }
            }
            else
            {
                //To keep this backward compatible with existing code which uses EnumAttribute?
                //we really have the names of the Enumerated items in the Table and the actual ordinals
                //in a column named ItemName_FK.
                if (sPrefix == " ")
                    atrName = DBAttrName(attr);
                else
                    atrName = DBParameterName(attr, MapAttributeToOracleType(attr));

                if (bUpdate)
                    sql = String.Format("{2}.{0}={1}{0}", atrName, sPrefix, sTableName);
                //For dbEntity created FieldLists? or 
                //We really have the names of the Enumerated items in the Table and the actual ordinals
                //in a column named ItemName_FK while the attribute value may be the ordinal of the enum
                //which we'll just write out
                else
                {
                    //Return out the prefix with the 'FK' appended to the column name
                    if (sPrefix == " ")
                    {
                        if (sTableName != null)
                            sql = String.Format("{0}.{1}", sTableName, atrName);
                        else
                            sql = atrName;
                    }
                    else
                        sql = String.Format("{0}{1}", sPrefix, atrName);
                }
            }
            return sql;
        }


        /// <summary>
        /// Every name must be an attribute of m_Entity. For example, {"Name","Status"} with Status
        /// an enum gives "NAME, STATUS_FK", without table prefixes or the key column.
        /// </summary>
        protected String FilteredDBFieldList(string[] attributes)
        {
            StringBuilder sql = new StringBuilder();
            foreach (string attrName in attributes)
            {
                String asql = GetAttributeSQL(m_Entity.Attributes[attrName],
                    " ", null, false);
                if (sql.Length > 0)
                    sql.Append(", ");
                sql.Append(asql);
            }

            return sql.ToString();
        }

        /// <summary>
        /// Creates a list of table columns that need to be queried as
        /// part of a Select statement
        /// </summary>
        protected String DBFieldList
        {
            get
            {
                // The SELECT column list of the held instance, so m_Entity must be set when this
                // is read.
                return FieldList(m_Entity, " ", false);
            }
        }

        /// <summary>
        /// Creates a list of parameter names for the table columns
        /// </summary>
        protected String DBParameterList
        {
            get
            {
                return FieldList(m_Entity, ":", false);
            }
        }

        /// <summary>
        /// Creates an Update Clause based on the Document Entity Attributes
        /// </summary>
        protected String DBUpdateList
        {
            get
            {
                return FieldList(m_Entity, ":", true);
            }
        }

        /// <summary>
        /// Returns the Database table name reference that that for the current Document Entity
        /// </summary>
        public string EntityName
        {
            get 
            {
                return (m_dbTableName == null) ? m_EntityType.Name : m_dbTableName;
            }
        }

        /// <summary>
        /// Returns the Database table name reference that that for the current Document Entity
        /// </summary>
        public string DBTableName
        {
            get
            {
                // For example, a versioned Order, or an override "ORD", gives "H_Order" or
                // "H_ORD". The setter stores only the base name.
                string tblName = (m_dbTableName == null) ? m_EntityType.Name : m_dbTableName;
   
                if (m_IsVersioned)
                    return "H_" + tblName;
                else
                    return tblName;
            }
            set
            {
                m_dbTableName = value;
            }

        }

        /// <summary>
        /// The upper-cased operation and entity name are cut to Oracle's 30-character identifier
        /// limit. For example, "INSERT" plus "CUSTOMERADDRESSHISTORYRECORD" (34 characters) becomes
        /// "INSERTCUSTOMERADDRESSHISTORYRE". The package name is put in front as given, without
        /// upper-casing.
        /// </summary>
        protected String FormatEntityName(String operation, String entityName)
        {
            String dslprocname = string.Format("{0}{1}", operation, entityName).ToUpper();
            if(dslprocname.Length>30)
                dslprocname = dslprocname.Substring(0, 30);
            return string.Format("{0}.{1}", GetDSLPackage(), dslprocname);
        }

        protected String InsertSProc
        {
            get
            {
                return FormatEntityName("INSERT", EntityName.ToUpper()); //DB is Case sensitive so assure the query matches!
            }
        }

        protected String UpdateSProc
        {
            get
            {
                return FormatEntityName("UPDATE", EntityName.ToUpper()); //DB is Case sensitive so assure the query matches!
            }
        }

        protected String DeleteSProc
        {
            get
            {
                return FormatEntityName("DELETE", EntityName.ToUpper()); //DB is Case sensitive so assure the query matches!
            }
        }

        /// <summary>
        /// This function maps the attribute types to OracleDbTypes
        /// </summary>
        /// <param name="inAttr"></param>
        /// <returns></returns>
        public OracleDbType MapAttributeToOracleType(EntityAttribute inAttr)
        {
            OracleDbType dbType;

            switch (inAttr.AttributeType.FullName)
            {
                case "System.DateTime":
                    dbType = OracleDbType.TimeStamp;
                    break;
                case "System.Guid":
                    dbType = OracleDbType.Raw;
                    break;
                case "System.String":
                    // Try to figure out the length
                    if (inAttr.MaxLength == 0)
                        dbType = OracleDbType.NClob;
                    else
                        dbType = OracleDbType.NVarchar2;
                    break;
                case "System.Int64":
                    dbType = OracleDbType.Int64;
                    break;
                case "System.Boolean":
                case "System.Int32":
                case "Garvidor.Common.BaseEntities.Currency":
                case "System.Double":
                    dbType = OracleDbType.Double;
                    break;
                case "System.Array":
                case "System.Byte[]":
                    dbType = OracleDbType.Blob;
                    break;
                default:

                    if (inAttr.AttributeType.IsEnum || inAttr.AttributeType.Name.IndexOf("Enum") >= 0)
                        dbType = OracleDbType.Double; //Store Ordinal not string
                    else
                        throw new DBEntityException("Unmapped type " + inAttr.AttributeType.FullName);
                    break;
            }
            return dbType;
        }

        /// <summary>
        /// Binds "in" plus the key name as RAW. The branch and inTimeStamp are added only for
        /// versioned entities: the procedure calls ask for a NULL timestamp, while Find sends the
        /// OID's own DateTime.
        /// </summary>
        private void PopulateOBIDParameter(OracleCommand cmd, bool bIncludeBranchID, bool bIncludeTimeStamp, bool bUseNullTimeStamp)
        {
            AxTrace.TraceEnter();
            OracleParameter param = cmd.Parameters.Add(string.Format("in{0}", m_PrimaryKey), OracleDbType.Raw);
            param.Value = m_Entity.OID.OBID.ToByteArray();
            //  Include the Branch Id, if the table is versioned and indicated
            if (m_IsVersioned && bIncludeBranchID)
                cmd.Parameters.Add("inBRANCHID", OracleDbType.Int32).Value = m_Entity.OID.BranchID;

            if (m_IsVersioned && bIncludeTimeStamp)
                if (bUseNullTimeStamp)
                    cmd.Parameters.Add("inTimeStamp", OracleDbType.TimeStamp).Value = System.DBNull.Value;
                else
                    cmd.Parameters.Add("inTimeStamp", OracleDbType.TimeStamp).Value = m_Entity.OID.DateTime;
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Adds one parameter per attribute, named as DBParameterName gives and typed by
        /// MapAttributeToOracleType. The attribute order here is the order the procedure sees, but
        /// names matter more than order because the procedure commands bind by name. Null values of
        /// every type are sent as DBNull with Size 1.
        /// </summary>
        private void PopulateAttributeParameters(OracleCommand cmd)
        {
            AxTrace.TraceEnter();
            try
            {
                foreach (EntityAttribute attr in m_Entity.Attributes)
                {
                    OracleDbType dbType = MapAttributeToOracleType(attr);
                    OracleParameter param = cmd.Parameters.Add(DBParameterName(attr, dbType), dbType);
                    //Set BLOB Parameters to InputOutput
                    if (param.OracleDbType == OracleDbType.Blob || param.OracleDbType == OracleDbType.Clob)
                        param.Direction = ParameterDirection.InputOutput;
                    if (attr.Value == null)
                    {
                        switch (attr.AttributeType.Name)
                        {
                            case "DateTime":
                            case "Boolean":
                                param.Value = System.DBNull.Value;
                                param.Size = 1;
                                break;
                            default:
                                if (attr.AttributeType.Name.IndexOf("Enum") >= 0)
                                {
                                    param.Value = System.DBNull.Value;
                                    param.Size = 1;
                                }
                                else
                                {
                                    param.Value = System.DBNull.Value;
                                    param.Size = 1;
                                }
                                break;
                        }
                    }
                    else
                    {
                        switch (attr.AttributeType.Name)
                        {
                            case "byte[]":
                            case "Byte[]":
                                param.Value = attr.Value;
                                break;
                            case "Currency":
                                param.Value = (double)(Currency)attr.Value;
                                break;
                            case "Guid":
                                param.Value = ((Guid)attr.Value).ToByteArray();
                                break;
                            case "Boolean":
                                // True is sent as -1. The readers treat any value other than "0"
                                // as true.
                                param.Value = (bool)attr.Value == true ? -1 : 0;
                                break;
                            case "String":
                                // An empty string is saved as NULL, so it reads back as null, not
                                // "".
                                if ((string)attr.Value == "")
                                {
                                    param.Value = System.DBNull.Value;
                                    param.Size = 1;
                                }
                                else
                                {
                                    //Make sure that our attribute value doesn't exceed the defined allowed size
                                    //in the persitence layer
                                    if (attr.MaxLength > 0)
                                        if ((attr.Value as string).Length > attr.MaxLength)
                                            attr.Value = (attr.Value as string).Substring(0, attr.MaxLength);


                                    param.Value = attr.Value;
                                    //// Figure out the length and set the parameter size to that.	
                                    param.Size = (attr.Value as string).Length;
                                    break;
                                }
                                break;
                            default:
                                if (attr.AttributeType.Name.IndexOf("Enum") >= 0)
                                {
                                    // Unboxing to int needs the enum's underlying type to be int.
                                    param.Value = (int)attr.Value;
                                    break;
                                }
                                else
                                {
                                    param.Value = attr.Value;
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new DBEntityException(e);
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// The key ordinal comes from the map, from "Alias_" plus the key name, or from the bare
        /// key column. Only the bare lookup tolerates a missing column, returning Guid.Empty. NULL
        /// or a non-byte-array value also gives Guid.Empty, which callers read as "no row".
        /// </summary>
        private Guid ReadAliasOBID(Type entType, OracleDataReader reader, int[] map, String Alias)
        {
            Guid obid = Guid.Empty;
            int pos = 0;
            bool bFailed = false;
            if (map != null)
                pos = map[0];
            else
            {
                if (Alias != null)
                    pos = reader.GetOrdinal(Alias + "_" + m_PrimaryKey);
                else
                    try
                    {
                        pos = reader.GetOrdinal(m_PrimaryKey);
                    }
                    catch
                    {
                        bFailed = true;
                    }
            }

            if (!reader.IsDBNull(pos) && !bFailed)
            {
                //The Oracle OBID is Raw - Need to listen for when the type is an array
                if (typeof(Array).IsInstanceOfType(reader.GetValue(pos)))
                {
                    byte[] bytes = (byte[])reader.GetValue(pos);
                    obid = new Guid(bytes);
                }
            }

            return obid;
        }

        /// <summary>
        /// The composite number picks both the alias and the map entry, so lstMaps must follow
        /// CreateAttributeDBMap's order: 0 for the root, then i+1 for association i.
        /// </summary>
        private Guid ReadCompositeOBID(Type entType, OracleDataReader reader, ArrayList lstMaps, Int32 CompositeEntityNumber)
        {
            string alias = AliasFromComposite(entType, CompositeEntityNumber);
            int[] columnMap = null;
            if (lstMaps != null)
                columnMap = (int[])lstMaps[CompositeEntityNumber];
            return ReadAliasOBID(entType, reader, columnMap, alias);

        }

        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader)
        {
            PopulateAttributesFromReader(ent, reader, 0, null);
        }

        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader, ArrayList lstMaps)
        {
            PopulateAttributesFromReader(ent, reader, 0, lstMaps);
        }

        /// <summary>
        /// Slot 0 holds the key's ordinal, left at 0 when the column is missing. Slots 1 to n
        /// follow the attribute enumeration order and hold -1 for a missing column, because ++cnt
        /// has already advanced before GetOrdinal throws. For example, Name and Status under Ln1
        /// give [ord(Ln1_OBID), ord(Ln1_NAME), ord(Ln1_STATUS_FK)].
        /// </summary>
        private int[] CreateEntAttributeDBMap(OracleDataReader reader, DocumentEntity ent, Int32 CompositeEntityNumber)
        {
            int[] map = new int[ent.Attributes.Count + 1];
            string Alias = AliasFromComposite(ent, CompositeEntityNumber);
            int cnt = 0;
            //Again the OBID isn't itself in the attributes collection since it derived from entity we cant rely
            //on the queries being the same:
            try
            {
                map[0] = 0;
                if (CompositeEntityNumber > 0)
                    map[0] = reader.GetOrdinal(string.Format("{0}_{1}", Alias, m_PrimaryKey));
                else
                    map[0] = reader.GetOrdinal(m_PrimaryKey);
            }
            catch { }

            foreach (EntityAttribute ea in ent.Attributes)
            {
                try
                {
                    if (Alias != null)
                    {
                        map[++cnt] = reader.GetOrdinal(Alias + "_" + DBAttrName(ea));
                    }
                    else
                    {
                        map[++cnt] = reader.GetOrdinal(DBAttrName(ea));
                    }
                }
                catch { map[cnt] = -1; }

            }
            return map;
        }

        /// <summary>
        /// A fresh root gets each association added in the same order as the SELECT aliases, and
        /// each template's columns are mapped. The result must be built from the same Associations
        /// array that produced the reader.
        /// </summary>
        private ArrayList CreateAttributeDBMap(OracleDataReader reader, string[] Associations)
        {
            DocumentEntity ent;
            ArrayList lstMaps = new ArrayList();
            int[] map;
            ent = CreateTypedEntity();
            map = CreateEntAttributeDBMap(reader, ent, 0);
            lstMaps.Add(map);
            if (Associations != null)
            {
                for (int i = 0; i < Associations.Length; i++)
                {
                    string tmpWhere = Associations[i];
                    ExtractWhere(ref tmpWhere);
                    DocumentEntity tmpEnt = ent.AddAssociated(tmpWhere);
                    map = CreateEntAttributeDBMap(reader, tmpEnt, i + 1);
                    lstMaps.Add(map);
                }
            }
            return lstMaps;
        }

        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader, String Alias, int[] map)
        {
            PopulateAttributesFromReader(ent, reader, Alias, map, (string[])null);
        }

        /// <summary>
        /// The OID is read first, from the map's slot 0 or by name. For a versioned wrapper the
        /// BranchId column follows, and a missing one is ignored. Then each attribute is read, by
        /// map (skipping -1) or by name (throwing if missing). The map walk relies on Attributes
        /// enumerating in the same order as when the map was built.
        /// </summary>
        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader, String Alias, int[] map, string[] distinctFields)
        {
            AxTrace.TraceEnter();
            int pos = 0;

            if (map != null)
                pos = map[0];
            else
            {
                if (Alias != null)
                    pos = reader.GetOrdinal(Alias + "_" + m_PrimaryKey);
                else
                    pos = reader.GetOrdinal(m_PrimaryKey);
            }

            if (!reader.IsDBNull(pos))
            {
                //The Oracle OBID is Raw - Need to listen for when the type is an array
                if (typeof(Array).IsInstanceOfType(reader.GetValue(pos)))
                {
                    byte[] bytes = (byte[])reader.GetValue(pos);
                    ent.OID.OBID = new Guid(bytes);
                }
            }

            if (IsVersioned)
            {
                try
                {
                    if (Alias != null)
                        pos = reader.GetOrdinal(Alias + "_BranchId");
                    else
                        pos = reader.GetOrdinal("BranchId");
                    // The check is on this wrapper's versioning, not on the entity being filled.
                    ent.OID.BranchID = Convert.ToInt32(reader[pos]);
                }
                catch { }
            }
            int fieldIdx = 0;
            foreach (EntityAttribute attr in ent.Attributes)
            {
                if (map != null)
                {
                    pos = map[++fieldIdx];
                    if (pos < 0)
                        continue;
                }
                else
                {
                    if (Alias != null)
                        pos = reader.GetOrdinal(Alias + "_" + DBAttrName(attr));
                    else
                        pos = reader.GetOrdinal(DBAttrName(attr));
                }
                string tName = reader.GetDataTypeName(pos);

                if (reader.IsDBNull(pos))
                    attr.Value = null;
                else
                {
                    switch (attr.AttributeType.Name)
                    {
                        case "Currency":
                            // The column must arrive as a double, and any other numeric type fails
                            // this cast.
                            attr.Value = new Currency((double)reader[pos]);
                            break;
                        case "Boolean":
                            attr.Value = (reader[pos].ToString() == "0" ? false : true);
                            break;
                        case "Guid":
                            attr.Value = new Guid((byte[])reader[pos]);
                            break;
                        case "Int32":
                            attr.Value = Convert.ToInt32(reader[pos]);
                            break;
                        case "Int64":
                            attr.Value = Convert.ToInt64(reader[pos]);
                            break;
                        default:
                            if (attr.AttributeType.Name.IndexOf("Enum") > -1)
                            {
                                // The ordinal is stored as a number, and Enum.Parse accepts its
                                // numeric text. For example, 2 becomes the member whose value is
                                // 2.
                                attr.Value = Enum.Parse(attr.AttributeType, reader[pos].ToString());
                                break;
                            }
                            attr.Value = reader[pos];
                            break;

                    } //switch
                }
            }
            AxTrace.TraceExit();
        }


        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader, int CompositeEntityNumber, ArrayList lstMaps, string[] distinctFields)
        {
            string alias = AliasFromComposite(ent, CompositeEntityNumber);
            int[] columnMap = null;
            if (lstMaps != null)
                columnMap = (int[])lstMaps[CompositeEntityNumber];
            PopulateAttributesFromReader(ent, reader, alias, columnMap, distinctFields);
        }
        private void PopulateAttributesFromReader(Entity ent, OracleDataReader reader, int CompositeEntityNumber, ArrayList lstMaps)
        {
            PopulateAttributesFromReader(ent, reader, CompositeEntityNumber, lstMaps, (string[])null);
        }

        private void PopulateKeysFromReader(DocumentEntity ent, OracleDataReader reader)
        {
            PopulateKeysFromReader(ent, reader, 0);
        }

        private void PopulateKeysFromReader(DocumentEntity ent, OracleDataReader reader, int CompositeNumber)
        {
            PopulateKeysFromReader(ent, reader, AliasFromComposite(ent, CompositeNumber));
        }

        /// <summary>
        /// For each key this entity stores (NeedsForeignKey), the column "Alias_" plus the key
        /// name, or the bare key name, is read into AssociationKey. A NULL leaves the key
        /// unchanged, and a column missing from the SELECT throws.
        /// </summary>
        private void PopulateKeysFromReader(DocumentEntity ent, OracleDataReader reader, String Alias)
        {
            AxTrace.TraceEnter();
            foreach (Association assoc in ent.Associated)
            {
                if (NeedsForeignKey(assoc))
                {
                    //Now Properly Nest Foreign Keys fromt the alias
                    int pos = 0;

                    if (Alias != null)
                        pos = reader.GetOrdinal(Alias + "_" + assoc.ForeignKeyName);
                    else
                        pos = reader.GetOrdinal(assoc.ForeignKeyName);

                    if (!reader.IsDBNull(pos))
                    {
                        byte[] bytes = (byte[])reader.GetValue(pos);
                        assoc.AssociationKey.OBID = new Guid(bytes);
                    }
                }
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// For example, "_Status" of an enum type becomes "STATUS_FK", and "Name" becomes "NAME".
        /// </summary>
        private string DBAttrName(EntityAttribute attr)
        {
            string attributeName = attr.Name.ToUpper();
            if (attributeName.StartsWith("_"))
                attributeName = attributeName.Remove(0, 1);

            string dbAttrName = attributeName;

            Type enumType = Type.GetType("System.Enum");

            if (attr.AttributeType.BaseType.Equals(enumType))
                dbAttrName += "_FK";

            return dbAttrName;
        }

        /// <summary>
        /// For example, "_Status" becomes "inSTATUS", with no "_FK" even for enums, so these names
        /// match the ones FieldList produces in parameter mode.
        /// </summary>
        private string DBParameterName(EntityAttribute attr, OracleDbType dbType)
        {
            string attributeName = attr.Name.ToUpper();
            if (attributeName.StartsWith("_"))
                attributeName = attributeName.Remove(0, 1);

            return "in" + attributeName;
        }

        /// <summary>
        /// Adds one RAW parameter "in" plus FKRoleName for each key this entity stores. The key is
        /// sent when it is non-empty or marked explicit, and otherwise the parameter is NULL.
        /// </summary>
        private void PopulateKeyParameters(OracleCommand cmd)
        {
            AxTrace.TraceEnter();
            foreach (Association assoc in m_Entity.Associated)
            {
                if (NeedsForeignKey(assoc))
                {
                    OracleParameter param = cmd.Parameters.Add("in" + assoc.FKRoleName, OracleDbType.Raw);
                    // In the case that the object is new we may have yet to assign a OBID. AssociationKey.IsExplicit gets
                    // set when the user assigns a related object.
                    if (assoc.AssociationKey.OBID != Guid.Empty || assoc.AssociationKey.IsExplicit)
                    {
                        param.Value = assoc.AssociationKey.OBID.ToByteArray();
                    }
                    else
                    {
                        param.Value = System.DBNull.Value;
                    }

                }
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Internal Factory Method to Instance a DocumentEntity - Allows the persist to handle polymorphism
        /// abtracted for the user and user classes
        /// </summary>
        /// <returns>
        /// A document entity of the proper type
        /// </returns>
        public DocumentEntity CreateTypedEntity()
        {
            AxTrace.TraceEnter();
            DocumentEntity ent = (DocumentEntity)Activator.CreateInstance(m_EntityType);
            AxTrace.TraceExit();
            return ent;
        }

        /// <summary>
        /// Removes the part between the first '[' and the first ']' from Expression and returns it.
        /// For example, "Lines[QTY &gt; 0]" becomes "Lines" and returns "QTY &gt; 0". Without both
        /// brackets it returns "" and leaves Expression unchanged.
        /// </summary>
        protected string ExtractWhere(ref string Expression)
        {
            string LessThanPart = "";
            int p1 = Expression.IndexOf('[');
            int p2 = Expression.IndexOf(']');

            if (p1 > -1 && p2 > -1)
            {
                int l = p2 - p1 - 1;
                LessThanPart = Expression.Substring(p1 + 1, l);
                string WholeThing = Expression.Substring(p1, l + 2);
                Expression = Expression.Replace(WholeThing, "");
            }

            return LessThanPart;
        }

        /// <summary>
        /// For example, with alreadyAdded false, "A = 1" appends " WHERE A = 1" and returns true.
        /// With true, it appends " AND A = 1". A null or empty fragment leaves the flag as it was.
        /// </summary>
        private bool AppendToWhere(StringBuilder sql, string where, bool alreadyAdded)
        {
            if ((where != null) && (where != ""))
            {
                if (!alreadyAdded)
                    sql.Append(" WHERE ");
                else
                    sql.Append(" AND ");
                sql.Append(where);
                alreadyAdded = true;
            }
            return alreadyAdded;
        }

        /// <summary>
        /// Null becomes DBNull and a Guid becomes its RAW bytes, while every other value is passed
        /// through unchanged.
        /// </summary>
        internal static object ValidateParameter(object ParmValue)
        {
            object pValue = ParmValue;
            if (pValue == null)
                pValue = System.DBNull.Value;
            if (pValue is Guid)
                pValue = ((Guid)ParmValue).ToByteArray();
            return pValue;
        }

        /// <summary>
        /// Returns the same result as the static EntitySubTypes, reading only the HasSubClass
        /// attributes declared directly on TestType.
        /// </summary>
        public Type[] GetEntitySubTypes(Type TestType)
        {
            HasSubClassAttribute[] attributes = (HasSubClassAttribute[])TestType.GetCustomAttributes(typeof(HasSubClassAttribute), false);
            Type[] subTypes = new Type[attributes.Length];
            for (int i = 0; i < attributes.Length; i++)
            {
                subTypes[i] = attributes[i].SubClass;
            }
            return subTypes;
        }

    }
}
