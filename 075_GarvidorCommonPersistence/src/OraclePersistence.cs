/*
 * Reads and writes entity graphs in Oracle through DBEntity helpers that share one OPConnection.
 * Every public operation opens the connection, does its work and closes it. A reference count lets
 * nested operations reuse the same physical connection, which is disposed only when the outermost
 * caller closes it. Saves push entries onto a transaction stack, so a save inside a caller's
 * transaction joins it, and an abort at any level also aborts the real transaction underneath.
 * Loading walks each entity's associations recursively and shares a per-load identity table, so
 * repeated references resolve to one object; data-contract associations are fetched through
 * services from the service factory.
 */
using System;
using System.Data;
using System.Collections;
using Oracle.DataAccess;
using System.Diagnostics;

using Garvidor.Common.BaseEntities;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

using System.Collections.Generic;
using System.Reflection;

using Garvidor.Common;
using Garvidor.Common.BaseWCF;
using Garvidor.Common.Configuration;

namespace Garvidor.Common.Persistence
{
    /// <summary>
    /// Base class for the Oracle persistence layer. One instance owns at most one live OPConnection
    /// at a time, plus the transaction stack layered on it. Calls that share an instance therefore
    /// share the connection and any open transaction. Instance-level state such as the identity
    /// table and the section-loading lists means one instance handles one operation at a time.
    /// </summary>
    public abstract class OraclePersistence : IDBPersistence, IPersistence, IDisposable
    {
        #region Constructors
        /// <summary>
        /// Prepares the execution log, an empty transaction stack and a zero connection count. No
        /// connection is created here; the first OpenConnection does that once the credentials have
        /// been set.
        /// </summary>
        public OraclePersistence()
        {
            AxTrace.TraceEnter();
            ExecutionLog = new List<OracleExecutionLog>();
            m_TransactionStack = new Stack();
            this.m_ConnectionCount = 0;            
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Chains to the default constructor and keeps the factory. The factory is only used when a
        /// load meets a data-contract association and must obtain the service that fetches that
        /// remote object.
        /// </summary>
        public OraclePersistence(IServiceFactory ServiceFactory)
            : this()
        {
            m_ServiceFactory = ServiceFactory;
        }
        #endregion

        #region Public Properties
        public IServiceFactory ServiceFactory
        {
            get
            {
                return m_ServiceFactory;
            }
            set
            {
                m_ServiceFactory = value;
            }
        }

        /// <summary>
        /// Passed to a new connection only when it is not null, and only when OpenConnection builds
        /// that connection. Changing it while a connection is already held has no effect until that
        /// connection is closed and reopened.
        /// </summary>
        public string AlternateSchema
        {
            get
            {
                return m_AlternateSchema;
            }
            set
            {
                m_AlternateSchema = value;
            }
        }

        /// <summary>
        /// The getter returns the last accepted string. The setter parses it first and stores it
        /// only when user id, password and data source were all found; otherwise it throws. Parsing
        /// writes the credential, timeout and package fields directly, so they reflect the last
        /// string given to the setter.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return m_ConnectionString;
            }
            set
            {
                if (ParseDBConnectionString(value))
                    m_ConnectionString = value;
                else
                    throw new OraclePersistenceException("Invalid connection string");
            }
        }

        /// <summary>
        /// Splits on ';' into parts, then each part on '='. Only parts that split into exactly two
        /// pieces are considered, so a value that itself contains '=' is ignored. For example "Data
        /// Source=db1;User Id=app;Password=pw;Command Timeout=30" sets the data source to "db1",
        /// the user to "app", the password to "pw" and the timeout to 30, and returns true. The
        /// credential fields are reset first, but the timeout and package name keep their old
        /// values when their keys are absent.
        /// </summary>
        private bool ParseDBConnectionString(string DBConnectionString)
        {
            this.m_DataSource = null;
            this.m_Password = this.m_UserName = null;
            string[] Parts = DBConnectionString.Split(';');
            foreach (string Part in Parts)
            {
                string[] Elements = Part.Split('=');
                if (Elements.Length == 2)
                {
                    // Only the key is lower-cased, so key matching ignores case but the value
                    // keeps its case. Keys are not trimmed, so "User Id = app" with spaces around
                    // '=' gives the key "user id " and does not match.
                    string LeftSide = Elements[0].ToLower();
                    string RightSide = Elements[1];
                    if (LeftSide == "data source")
                        m_DataSource = RightSide;
                    else if (LeftSide == "user id")
                        m_UserName = RightSide;
                    else if (LeftSide == "password")
                        m_Password = RightSide;
                    else if (LeftSide == "command timeout")
                    {
                        // A non-numeric timeout such as "abc" becomes 0 instead of making the
                        // whole string invalid.
                        try
                        {
                            m_CommandTimeout = Int32.Parse(RightSide);
                        }
                        catch
                        {
                            m_CommandTimeout = 0;
                        }
                    }
                    else if (LeftSide == "dsl package")
                        DSLPackageName = RightSide;
                }
            }
            // Success depends only on the three credential fields; the timeout and package entries
            // are optional.
            return (m_UserName != null) && (m_Password != null) && (m_DataSource != null);
        }

        /// <summary>
        /// The package name handed to every DBEntity created for finds, searches and saves. It can
        /// be set from the "dsl package" key of the connection string.
        /// </summary>
        protected string DSLPackageName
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
        #endregion

        #region Deconstructor and Dispose
        /// <summary>
        /// The finalizer passes false, so Dispose only marks the instance disposed and never
        /// touches the connection from the finalizer thread.
        /// </summary>
        ~OraclePersistence()
        {
            Dispose(false);
        }
        #endregion Deconstructor and Dispose

        #region Connection String Properties
        /// <summary>
        /// Uses -1 to mean "not set", in which case OpenConnection leaves the OPConnection default
        /// alone. The value is copied onto the connection only when a new one is created, so a
        /// change made while a connection is held waits for the next open. Like the other pool
        /// settings, it throws ObjectDisposedException once the instance is disposed.
        /// </summary>
        public int ConnectionLifetime
        {
            get
            {
                this.EnsureNotDisposed();
                return m_ConnectionLifeTime;
            }
            set
            {
                this.EnsureNotDisposed();
                m_ConnectionLifeTime = value;
            }
        }

        /// <summary>
        /// Same -1 sentinel and open-time copy as ConnectionLifetime.
        /// </summary>
        public int ConnectionTimeout
        {
            get
            {
                this.EnsureNotDisposed();
                return m_ConnectionTimeout;
            }
            set
            {
                this.EnsureNotDisposed();
                m_ConnectionTimeout = value;
            }
        }

        /// <summary>
        /// Unlike the pool settings, this has no sentinel check: the value, 0 by default or taken
        /// from "Command Timeout" in the connection string, is always passed to the OPConnection
        /// constructor.
        /// </summary>
        public int CommandTimeout
        {
            get
            {
                this.EnsureNotDisposed();
                return m_CommandTimeout;
            }
            set
            {
                this.EnsureNotDisposed();
                m_CommandTimeout = value;
            }
        }

        /// <summary>
        /// Uses the -1 sentinel and is applied only when a new connection is created.
        /// </summary>
        public int DecrementPoolSizeBy
        {
            get
            {
                this.EnsureNotDisposed();
                return m_DecrementPoolSizeBy;
            }
            set
            {
                this.EnsureNotDisposed();
                m_DecrementPoolSizeBy = value;
            }
        }

        /// <summary>
        /// Uses the -1 sentinel and is applied only when a new connection is created.
        /// </summary>
        public int IncrementPoolSizeBy
        {
            get
            {
                this.EnsureNotDisposed();
                return m_IncrementPoolSizeBy;
            }
            set
            {
                this.EnsureNotDisposed();
                m_IncrementPoolSizeBy = value;
            }
        }

        /// <summary>
        /// Uses the -1 sentinel and is applied only when a new connection is created.
        /// </summary>
        public int MaxPoolSize
        {
            get
            {
                this.EnsureNotDisposed();
                return m_MaxPoolSize;
            }
            set
            {
                this.EnsureNotDisposed();
                m_MaxPoolSize = value;
            }
        }

        /// <summary>
        /// Uses the -1 sentinel and is applied only when a new connection is created.
        /// </summary>
        public int MinPoolSize
        {
            get
            {
                this.EnsureNotDisposed();
                return m_MinPoolSize;
            }
            set
            {
                this.EnsureNotDisposed();
                m_MinPoolSize = value;
            }
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Reports Closed whenever no connection object is held. That is the case before the first
        /// open and after the CloseConnection call that brings the count back to zero.
        /// </summary>
        public ConnectionState State
        {
            get
            {
                this.EnsureNotDisposed();
                if (m_connection == null)
                {
                    return ConnectionState.Closed;
                }
                else
                {
                    return m_connection.State;
                }
            }
        }

        /// <summary>
        /// Returns the first character of ParameterCharacter, which is always ':'.
        /// </summary>
        [Obsolete("Use ParameterCharacter property instead")]
        public char QueryParameterCharacter()
        {
            return ParameterCharacter[0];
        }

        /// <summary>
        /// The Oracle bind-variable prefix that callers put in front of parameter names inside the
        /// where strings they pass to the search and query methods.
        /// </summary>
        public string ParameterCharacter
        {
            get
            {
                this.EnsureNotDisposed();
                return ":";
            }
        }

        /// <summary>
        /// Passed to each new OPConnection and to every remote FindDTO call made while loading
        /// data-contract associations.
        /// </summary>
        public Guid SessionID
        {
            get
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                return m_SessionID;
            }
            set
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                m_SessionID = value;
            }
        }

        public string DataSource {
            get
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                return m_DataSource;
            }
            set
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                m_DataSource = value;
            }
        }

        public string Password {
            get
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                return m_Password;
            }
            set
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                m_Password = value;
            }
        }

        public string UserName {
            get
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                return m_UserName;
            }
            set
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                m_UserName = value;
            }
        }

        #endregion

        #region Interface Methods
        #region Public Connection Pool Methods
        /// <summary>
        /// Explicit interface implementation that goes through the same reference-counted
        /// OpenConnection, so interface callers share the instance's connection.
        /// </summary>
        IPersistenceConnection IPersistence.OpenConnection()
        {
            return OpenConnection();
        }

        /// <summary>
        /// Returns the shared connection and creates and opens it only when none is held. Each call
        /// adds one to the count, and each must be paired with one CloseConnection. For example,
        /// Save opens (count 1) and calls SaveSingleEntity, which reuses that connection; if the
        /// caller had opened first, the count goes to 2 and the connection survives Save's close.
        /// </summary>
        public OPConnection OpenConnection()
        {
            AxTrace.TraceEnter();

            // A new connection is built when none exists or when the count has dropped to zero.
            if (m_connection == null || m_ConnectionCount == 0)
            {
                try
                {
                    // The password is masked in the trace, while the other connection details are
                    // written in clear.
                    AxTrace.TraceMessage("m_DataSource: " + m_DataSource);
                    AxTrace.TraceMessage("m_UserName: " + m_UserName);
                    AxTrace.TraceMessage("m_Password: ********");
                    AxTrace.TraceMessage("m_SessionID: " + m_SessionID.ToString());
                    // Reached only when no connection object exists but the count is still
                    // positive, which means opens and closes were not paired.
                    if (m_ConnectionCount != 0)
                        AxTrace.TraceMessage("Transaction stack not 0 - possible transaction open/close mismatch");
                    m_connection = new OPConnection(m_DataSource, m_UserName, m_Password, m_SessionID, m_CommandTimeout);
                    if (AlternateSchema != null)
                        m_connection.UseAlternateSchema = AlternateSchema;
                    // Each pool setting is copied only when it is not the -1 "not set" value, so
                    // unset values keep the OPConnection defaults.
                    if (m_ConnectionLifeTime != -1)
                        m_connection.ConnectionLifetime = m_ConnectionLifeTime;
                    if (m_ConnectionTimeout != -1)
                        m_connection.ConnectionTimeout = m_ConnectionTimeout;
                    if (m_MaxPoolSize != -1)
                        m_connection.MaxPoolSize = m_MaxPoolSize;
                    if (m_MinPoolSize != -1)
                        m_connection.MinPoolSize = m_MinPoolSize;
                    if (m_DecrementPoolSizeBy != -1)
                        m_connection.DecrementPoolSizeBy = m_DecrementPoolSizeBy;
                    if (m_IncrementPoolSizeBy != -1)
                        m_connection.IncrementPoolSizeBy = m_IncrementPoolSizeBy;
                    AxTrace.TraceMessage("After OPConnection Create");
                    m_connection.Open();
                    AxTrace.TraceMessage("Created new oracle connection");
                }
                catch (Exception ex)
                {
                    // Any failure while building or opening the connection is wrapped. The count
                    // is not incremented in that case, because the increment comes after the try
                    // block.
                    if (m_connection != null)
                    {
                        m_connection.Dispose();
                        m_connection = null;
                    }
                    throw new OraclePersistenceException(ex);
                }
            }
            // Incremented whether the connection was just created or reused.
            m_ConnectionCount++;

            AxTrace.TraceExit();

            return m_connection;
        }

        /// <summary>
        /// Undoes one OpenConnection. The connection is disposed only when the count reaches zero.
        /// If no connection is held, the count is left unchanged.
        /// </summary>
        public void CloseConnection()
        {
            //don't bother with somewhere that hasn't been initialised...
            if (m_connection != null && (--m_ConnectionCount) == 0)
            {
                // Checked only in debug builds: by the final close, every Enlist should have been
                // matched by a Commit or Abort.
                Debug.Assert(m_TransactionStack.Count == 0, "Transaction stack not 0 - possible transaction open/close mismatch");
                m_connection.Dispose();
                m_connection = null;
                AxTrace.TraceMessage("Closed oracle connection");
            }
        }
        #endregion
        #region Public SysDate
        /// <summary>
        /// Asks the database for its current timestamp over the shared connection, inside its own
        /// open/close pair. A result that is not a DateTime is reported as an error, and every
        /// failure is wrapped together with the underlying exception.
        /// </summary>
        public DateTime DatabaseDateTime
        {
            get
            {
                EnsureNotDisposed();
                DateTime sysDate = DateTime.MinValue;
                OPConnection oraConn = OpenConnection();
                try
                {
                    try
                    {
                        using (OracleCommand command = oraConn.CreateOracleCommand(String.Empty))
                        {
                            command.CommandType = CommandType.Text;
                            command.CommandText = "select current_timestamp from dual";
                            object result = command.ExecuteScalar();
                            if (result is DateTime)
                                sysDate = (DateTime)result;
                            else
                                throw new OraclePersistenceException("Invalid object type returned from select date command");
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new OraclePersistenceException("Could not query current sysdate from Oracle Connection", ex);
                    }
                }
                finally
                {
                    CloseConnection();
                }

                return sysDate;
            }
        }
        #endregion
        #region Transaction Methods
        /// <summary>
        /// Enumerating a Stack runs from the top down, so this returns the nearest entry that holds
        /// a real OracleTransaction. For example, with a Suppress entry on top of an entry that
        /// owns a transaction, the lower entry is returned. Entries without a transaction are
        /// passed over.
        /// </summary>
        protected OraclePersistenceTransaction CurrentTransaction {
            get
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                foreach (OraclePersistenceTransaction oTransaction in m_TransactionStack)
                {
                    if (oTransaction.Transaction != null)
                        return oTransaction; 
                }
                return null;
            }
        }

        /// <summary>
        /// True whenever any entry on the stack holds a real transaction, even if the top entry is
        /// a Suppress placeholder.
        /// </summary>
        public bool IsInTransaction()
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            return CurrentTransaction != null;
        }

        /// <summary>
        /// Joins the current transaction or starts one (EnlistMethodEnum.CreateOrEnlist).
        /// </summary>
        public void Enlist()
        {
            Enlist(EnlistMethodEnum.CreateOrEnlist);
        }

        /// <summary>
        /// Every call pushes exactly one entry, so each Enlist must be matched by exactly one
        /// Commit or Abort to keep the stack balanced. A connection must already be open, because a
        /// new transaction is started on it.
        /// </summary>
        public void Enlist(EnlistMethodEnum EnlistMethod)
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            if (m_connection == null)
                throw new OraclePersistenceException("Cannot enlist - no active connection has been opened");

            switch (EnlistMethod)
            {
                // Joins an existing transaction by pushing a placeholder; otherwise it starts a
                // transaction and pushes the entry that owns it. All the save methods use this
                // mode, so a save called inside a caller's transaction becomes part of it.
                case EnlistMethodEnum.EnlistOrRequire:
                    //Can use the existing transaction, if present. otherwise make a new transaction
                    if (!IsInTransaction())
                    {
                        OracleTransaction oracleTransaction = m_connection.OracleConnection.BeginTransaction();
                        m_TransactionStack.Push(new OraclePersistenceTransaction(oracleTransaction));
                    }
                    else
                        m_TransactionStack.Push(new OraclePersistenceTransaction());
                    break;

                // Fails fast when there is nothing to join; otherwise pushes a placeholder entry.
                case EnlistMethodEnum.RequireExisting:
                    //Uses existing transcation - if not present, throw exception
                    if (!IsInTransaction())
                        throw new OraclePersistenceException("Attempt to enlist with RequiresExisting failed (no existing transaction) - OraclePersistence");
                    m_TransactionStack.Push(new OraclePersistenceTransaction());
                    break;
                
                // Refuses to nest: it throws if any real transaction is already on the stack, and
                // otherwise starts one and pushes the entry that owns it.
                case EnlistMethodEnum.Required:
                    //Ensures new transaction. if existing transaction present, throw exception
                    if (IsInTransaction())
                        throw new OraclePersistenceException("Cannot create a new nested (Required) transaction within oraclepersistence");
                    OracleTransaction newOracleTransaction = m_connection.OracleConnection.BeginTransaction();
                    m_TransactionStack.Push(new OraclePersistenceTransaction(newOracleTransaction));

                    break;

                // The placeholder still leaves any lower transaction visible to
                // CurrentTransaction, so IsInTransaction stays true when Suppress is pushed above
                // a real transaction.
                case EnlistMethodEnum.Suppress:
                    //always pushes a new transaction onto the stack - for entities & fields that do not participate
                    m_TransactionStack.Push(new OraclePersistenceTransaction());
                    break;
            }

        }

        /// <summary>
        /// Captures the owning transaction before popping, then pops and aborts the top entry. If
        /// that entry was a placeholder above a real transaction, the real one is aborted too, so
        /// an abort anywhere in a nested save takes down the whole outer unit of work. The owning
        /// entry itself stays on the stack until its own owner pops it. On an empty stack nothing
        /// happens.
        /// </summary>
        public void Abort()
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            OraclePersistenceTransaction presentTransaction = CurrentTransaction;
            if (m_TransactionStack.Count > 0)
            {
                OraclePersistenceTransaction OraPersTransaction = (OraclePersistenceTransaction)m_TransactionStack.Pop();
                OraPersTransaction.Abort();
                if (OraPersTransaction != presentTransaction && presentTransaction != null)
                    presentTransaction.Abort();
            }

        }

        /// <summary>
        /// Pops only the top entry and calls its Commit, so commits unwind in the reverse order of
        /// the Enlist calls. On an empty stack this does nothing.
        /// </summary>
        public void Commit()
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            if (m_TransactionStack.Count > 0)
            {
                OraclePersistenceTransaction OraPersTransaction = (OraclePersistenceTransaction)m_TransactionStack.Pop();
                OraPersTransaction.Commit();
            }
        }
        #endregion

        #region Entity Document Methods
            #region Find Methods

            /// <summary>
            /// Uses the original association loader.
            /// </summary>
            public void Load(object oKey, ref EntityDocument Document)
            {
                Load(oKey, ref Document, LoadFunctionalityVersionEnum.OriginalFunctionality);
            }

            /// <summary>
            /// Hydrates an entity document from the database.
            /// </summary>
            /// <param name="oKey">The ID of the entity to hydrate, should be of type Entity.OID. Will throw an exception if the ID cannot be found.</param>
            /// <param name="Document">The Document to hydrate in to.</param>
            /// <param name="functionalityVersion">Specifies which version of load function should be used. Carries a performance overhead.</param>
            public void Load(object oKey, ref EntityDocument Document, LoadFunctionalityVersionEnum functionalityVersion)
            {
                // Copies the key into the document root, finds the root row by that key, and then
                // loads the root's associations as of the key's DateTime. The document filters
                // which associations are followed. All failures, including a missing root, reach
                // the caller wrapped in OraclePersistenceException.
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                // Cleared first, so after the call the log holds only the statements from this
                // load.
                this.ExecutionLog.Clear();
                // The key must be an OID; anything else fails with a cast exception before any
                // connection is opened.
                OID myKey = (OID)oKey;

                //reset and copy the OID into the parent document
                ((Entity)Document.Root).OID.CopyFrom(myKey);

                OPConnection conn = OpenConnection();
                try
                {
                    // The DBEntity wraps the document's own root object, so Find fills the
                    // caller's instance in place rather than returning a new one.
                    DBEntity dbEntity = new DBEntity(Document.Root);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    dbEntity.Find(); // Apply PK
                    // The key's DateTime is used as the snapshot time for every association search
                    // in the recursive load.
                    LoadAssociated(conn, dbEntity.InnerEntity, Document, myKey.DateTime, functionalityVersion);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException(ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
            }

            /// <summary>
            /// Overload used by Find and LoadEntity; it always picks the original loader.
            /// </summary>
            private void LoadAssociated(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime)
            {
                LoadAssociated(conn, entParent, LoadingDocument, SnapshotTime, LoadFunctionalityVersionEnum.OriginalFunctionality);
            }

            /// <summary>
            /// The service-proxy cache is reset on every top-level call, so a service object
            /// obtained from the factory is reused only within one load. The enum then selects
            /// which recursive loader runs.
            /// </summary>
            private void LoadAssociated(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime, LoadFunctionalityVersionEnum functionalityVersion)
            {
                //initialise the proxy cache
                if (this.m_PersistenceServiceProxyCache == null)
                    this.m_PersistenceServiceProxyCache = new Dictionary<Type, object>();
                else
                    this.m_PersistenceServiceProxyCache.Clear();


                switch (functionalityVersion)
                {
                    case LoadFunctionalityVersionEnum.OriginalFunctionality:
                        LoadAssociated_Original(conn, entParent, LoadingDocument, SnapshotTime);
                        break;
                    case LoadFunctionalityVersionEnum.CommonObjectAndSharedAssociationFix:
                        this.LoadAssociated_CommonObjectAndSharedAssociationFix(conn, entParent, LoadingDocument, SnapshotTime);
                        break;
                    default:
                        // Any enum value other than the two handled ones is rejected.
                        throw new ArgumentOutOfRangeException("functionalityVersion");
                }


            }

            /// <summary>
            /// Loads all associations for the specified entity. It is presumed that the root entity has already been laoded from the database
            /// </summary>
            /// <param name="conn"></param>
            /// <param name="entParent"></param>
            /// This version will not load common entities, causing multiple database queries.
            /// This code is left intact because of the path dependancy.
            private void LoadAssociated_Original(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime)
            {
                // Loads the associations of one entity and recurses into search results. The first
                // call finds m_EntityHash null, creates it and becomes the root associator; nested
                // calls reuse that table so a component reached twice is fetched once. Only the
                // root clears the table at the end. In this version the table is keyed by OBID
                // alone, and composition components are fetched but not recursed into.
                bool rootAssociator = false;
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                if (m_EntityHash == null)
                {
                    rootAssociator = true;
                    m_EntityHash = new Hashtable();
                }
                AxTrace.TraceEnter();
                // Associated class names are resolved in the parent's own assembly and namespace
                // unless the association carries a remote class type.
                string sAssemblyName = entParent.GetType().Assembly.GetName().Name;
                string sNameSpace = entParent.GetType().Namespace;
                foreach (Association assAssoc in entParent.Associated)
                {

                    // These locals are read here but not used later in the method.
                    string sClassName = assAssoc.ClassName;
                    string sFKRoleName = assAssoc.FKRoleName;
                    string sSourceClassName = assAssoc.SourceClassName;
                    //we only need to worry about the association if the current entity is the source of the association
                    if (assAssoc.IsSource)
                    {
                        // Associations for which this entity is not the source are skipped,
                        // because they are loaded from the other end.
                        bool doLoad = true;
                        if (LoadingDocument != null)
                        {
                            // When a document is given, it decides per association whether to
                            // follow it. Find and LoadEntity pass null, so they follow every
                            // association.
                            doLoad = LoadingDocument.ShouldLoadAssociation(assAssoc);
                        }

                        if (doLoad)
                        {
                            // Compositions point at one keyed object fetched directly; every other
                            // aggregation is loaded by searching for the rows that refer to the
                            // parent.
                            if (assAssoc.Aggregation == AggregationType.Composition && assAssoc.Multiplicity == 1)
                            {
                                // Data-contract compositions are not Oracle rows: the object comes
                                // from a remote persistence service through the service factory.
                                if (assAssoc.IsDataContract)
                                {
                                    // An empty OBID means nothing is attached, and an OBID equal
                                    // to the parent's own is a self-reference; neither is fetched.
                                    if ((assAssoc.AssociationKey.OBID != System.Guid.Empty) && (assAssoc.AssociationKey.OBID != entParent.OID.OBID))
                                    {
                                        IAxDTO dtoObject = null;
                                        // The same identity table also serves DTOs, keyed by OBID,
                                        // so a DTO referenced by several entities in one load is
                                        // fetched once.
                                        dtoObject = (IAxDTO)m_EntityHash[assAssoc.AssociationKey.OBID];
                                        if (dtoObject == null)
                                        {
                                            // I don't have this object, go and get it.
                                            object persistenceServiceObject = null;
                                            // One service object is kept per persistence store
                                            // type for the rest of this load.
                                            if (this.m_PersistenceServiceProxyCache.ContainsKey(assAssoc.PersistenceStoreType))
                                            {
                                                persistenceServiceObject = this.m_PersistenceServiceProxyCache[assAssoc.PersistenceStoreType];
                                            }
                                            else
                                            {
                                                persistenceServiceObject = m_ServiceFactory.GetServiceOfType(assAssoc.PersistenceStoreType);


                                                this.m_PersistenceServiceProxyCache.Add(assAssoc.PersistenceStoreType, persistenceServiceObject);
                                            }

                                            // FindDTO is bound at run time through dynamic, so any
                                            // service type exposing a compatible FindDTO(key,
                                            // bool, Guid) works. The call passes false and the
                                            // session ID.
                                            dtoObject = (IAxDTO)(((dynamic)persistenceServiceObject).FindDTO(assAssoc.AssociationKey, false, m_SessionID));
                                            // The result is cached before the null check below, so
                                            // later associations to the same OBID reuse it.
                                            m_EntityHash.Add(assAssoc.AssociationKey.OBID, dtoObject);
                                        }

                                        //if still null, WCF call failed to return a value.
                                        if (dtoObject == null)
                                        {
                                            // A null result means the remote service returned
                                            // nothing for the key, and the load stops with the
                                            // class, key and parent named in the message.
                                            throw new Exception(string.Format("Unable To Load DTO of type {0} With OID {1} (Associated from Entity {2})",
                                                assAssoc.ClassName,
                                                assAssoc.AssociationKey.ToString(),
                                                entParent.GetType().Name));
                                        }



                                        // Attaches the DTO to the association instead of to its
                                        // entity list.
                                        assAssoc.AsDCObject = dtoObject;

                                    }
                                }
                                else
                                {
                                    // When the association points at the parent's own class, the
                                    // key takes the parent's BranchID before the lookup.
                                    if (assAssoc.ClassName == entParent.GetType().Name)
                                        assAssoc.AssociationKey.BranchID = entParent.OID.BranchID;

                                    // A remote class type is used as given; otherwise the class is
                                    // resolved by name, and only that case receives the default
                                    // package name.
                                    DBEntity dbEntityComposition = null;
                                    if (assAssoc.RemoteClassType != null)
                                    {
                                        dbEntityComposition = new DBEntity(assAssoc.RemoteClassType);
                                    }
                                    else
                                    {
                                        dbEntityComposition = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                                        dbEntityComposition.DefaultDSLPackageName = m_DSLPackageName;
                                    }
                                    dbEntityComposition.Connection = conn;
                                    try
                                    {
                                        // The same empty-key and self-reference checks as for
                                        // DTOs.
                                        if ((assAssoc.AssociationKey.OBID != System.Guid.Empty) && (assAssoc.AssociationKey.OBID != entParent.OID.OBID))
                                        {
                                            DocumentEntity entComponent = null;

                                            // A hit in the identity table reuses the instance
                                            // already loaded in this load instead of querying
                                            // again.
                                            entComponent = (DocumentEntity)m_EntityHash[assAssoc.AssociationKey.OBID];
                                            if (entComponent == null)
                                            {
                                                // The component is fetched by its key. In this
                                                // loader its own associations are not loaded.
                                                entComponent = (DocumentEntity)dbEntityComposition.Find(assAssoc.AssociationKey);
                                                this.ExecutionLog.AddRange(dbEntityComposition.ExecutionLog);
                                                m_EntityHash.Add(assAssoc.AssociationKey.OBID, entComponent);
                                            }

                                            if (entComponent == null)
                                            {
                                                throw new Exception(string.Format("Unable To Load Entity of type {0} With OID {1} (Associated from Entity {2}",
                                                    assAssoc.ClassName,
                                                    assAssoc.AssociationKey.ToString(),
                                                    dbEntityComposition.ClassName));
                                            }
                                            assAssoc.AsList.Add(entComponent);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Every failure in this block, including the explicit
                                        // "Unable To Load" exception above, is rewrapped with the
                                        // prefix "Entity not found - " and the inner message.
                                        throw new DBEntityException("Entity not found - " + ex.Message, ex);
                                    }
                                }
                            }
                            else
                            {
                                // Non-composition associations are loaded by searching for rows
                                // that belong to the parent through this association at the
                                // snapshot time. Each result is added to the association's list
                                // and then recursed into, so the whole tree below it is loaded
                                // depth-first.
                                DBEntity dbEntitySearch = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                                dbEntitySearch.DefaultDSLPackageName = m_DSLPackageName;
                                dbEntitySearch.Connection = conn;

                                EntityList entAssocResults = dbEntitySearch.Search(entParent, assAssoc, SnapshotTime);
                                this.ExecutionLog.AddRange(dbEntitySearch.ExecutionLog);
                                foreach (DocumentEntity entItem in entAssocResults)
                                {
                                    assAssoc.AsList.Add(entItem);
                                    //now load the search results from here
                                    LoadAssociated_Original(conn, entItem, LoadingDocument, SnapshotTime);
                                }
                            }
                        }
                    }
                }
                // Called after all of this entity's associations are filled; because the recursion
                // happens inside the loop, children get OnAfterLoad before their parent.
                entParent.OnAfterLoad(false);
                // Only the outermost call clears the table and sets it back to null, which marks
                // that no load is running.
                if (rootAssociator)
                {
                    m_EntityHash.Clear();
                    m_EntityHash = null;
                }
                AxTrace.TraceExit();

            }

            /// <summary>
            /// Same walk as the original loader, with three differences. The identity table is
            /// keyed by class name plus OBID, so two classes with the same OBID do not collide.
            /// Self-referencing compositions are fetched. Search results already seen are reused
            /// instead of recursed again, which lets shared objects and cycles resolve to one
            /// instance.
            /// </summary>
            private void LoadAssociated_CommonObjectAndSharedAssociationFix(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime)
            {
                bool rootAssociator = false;
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                if (m_EntityHash == null)
                {
                    rootAssociator = true;
                    m_EntityHash = new Hashtable();
                }
                AxTrace.TraceEnter();
                string sAssemblyName = entParent.GetType().Assembly.GetName().Name;
                string sNameSpace = entParent.GetType().Namespace;
                // Associations are processed in the order the entity lists them, and the identity
                // table fills in that order, which decides which parent's result is kept for a
                // shared object.
                foreach (Association assAssoc in entParent.Associated)
                {

                    string sClassName = assAssoc.ClassName;
                    string sFKRoleName = assAssoc.FKRoleName;
                    string sSourceClassName = assAssoc.SourceClassName;
                    //we only need to worry about the association if the current entity is the source of the association
                    if (assAssoc.IsSource)
                    {
                        bool doLoad = true;
                        if (LoadingDocument != null)
                        {
                            doLoad = LoadingDocument.ShouldLoadAssociation(assAssoc);
                        }

                        if (doLoad)
                        {
                            if (assAssoc.Aggregation == AggregationType.Composition && assAssoc.Multiplicity == 1)
                            {
                                // DTO handling is the same as in the original loader and still
                                // keys the table by OBID alone, a Guid key that cannot equal the
                                // string keys used for entities here.
                                if (assAssoc.IsDataContract)
                                {
                                    if ((assAssoc.AssociationKey.OBID != System.Guid.Empty) && (assAssoc.AssociationKey.OBID != entParent.OID.OBID))
                                    {
                                        IAxDTO dtoObject = null;
                                        dtoObject = (IAxDTO)m_EntityHash[assAssoc.AssociationKey.OBID];
                                        if (dtoObject == null)
                                        {
                                            // I don't have this object, go and get it.
                                            object persistenceServiceObject = null;
                                            if (this.m_PersistenceServiceProxyCache.ContainsKey(assAssoc.PersistenceStoreType))
                                            {
                                                persistenceServiceObject = this.m_PersistenceServiceProxyCache[assAssoc.PersistenceStoreType];
                                            }
                                            else
                                            {
                                                persistenceServiceObject = m_ServiceFactory.GetServiceOfType(assAssoc.PersistenceStoreType);


                                                this.m_PersistenceServiceProxyCache.Add(assAssoc.PersistenceStoreType, persistenceServiceObject);
                                            }

                                            dtoObject = (IAxDTO)(((dynamic)persistenceServiceObject).FindDTO(assAssoc.AssociationKey, false, m_SessionID));
                                            m_EntityHash.Add(assAssoc.AssociationKey.OBID, dtoObject);
                                        }

                                        //if still null, WCF call failed to return a value.
                                        if (dtoObject == null)
                                        {
                                            throw new Exception(string.Format("Unable To Load DTO of type {0} With OID {1} (Associated from Entity {2})",
                                                assAssoc.ClassName,
                                                assAssoc.AssociationKey.ToString(),
                                                entParent.GetType().Name));
                                        }



                                        assAssoc.AsDCObject = dtoObject;

                                    }
                                }
                                else
                                {
                                    // The class is resolved as in the original loader, but the
                                    // BranchID copy for same-class associations is not done in
                                    // this version.
                                    DBEntity dbEntityComposition = null;
                                    if (assAssoc.RemoteClassType != null)
                                    {
                                        dbEntityComposition = new DBEntity(assAssoc.RemoteClassType);
                                    }
                                    else
                                    {
                                        dbEntityComposition = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                                        dbEntityComposition.DefaultDSLPackageName = m_DSLPackageName;
                                    }
                                    dbEntityComposition.Connection = conn;
                                    try
                                    {
                                        // Only an empty key is skipped; a key equal to the
                                        // parent's own OBID is still fetched.
                                        if ((assAssoc.AssociationKey.OBID != System.Guid.Empty))
                                        {
                                            DocumentEntity entComponent = null;
                                            bool objectAlreadyLoaded = false;

                                            // The string key joins the class name and the Guid
                                            // text; for example the class "Policy" with an OBID of
                                            // 1f... gives "Policy1f...", so the same OBID under
                                            // another class name is a separate entry.
                                            entComponent = (DocumentEntity)m_EntityHash[assAssoc.ClassName + assAssoc.AssociationKey.OBID];
                                            if (entComponent == null)
                                            {
                                                entComponent = (DocumentEntity)dbEntityComposition.Find(assAssoc.AssociationKey);
                                                this.ExecutionLog.AddRange(dbEntityComposition.ExecutionLog);
                                                m_EntityHash.Add(assAssoc.ClassName + assAssoc.AssociationKey.OBID, entComponent);
                                                // Records whether this call did the fetch, so the
                                                // recursion below runs only once per component.
                                                objectAlreadyLoaded = false;
                                            }
                                            else
                                                objectAlreadyLoaded = true;

                                            if (entComponent == null)
                                            {
                                                throw new Exception(string.Format("Unable To Load Entity of type {0} With OID {1} (Associated from Entity {2}",
                                                    assAssoc.ClassName,
                                                    assAssoc.AssociationKey.ToString(),
                                                    dbEntityComposition.ClassName));
                                            }

                                            // The component is added even when it was already
                                            // loaded elsewhere, so several parents share the one
                                            // instance.
                                            assAssoc.AsList.Add(entComponent);
                                            // Components are recursed into only when a document is
                                            // supplied, it reports at least one loadable
                                            // association, and the component was fetched by this
                                            // call. Find passes no document, so its components
                                            // stay unexpanded.
                                            if ((null != LoadingDocument))
                                            {
                                                if (LoadingDocument.GetLoadableAssocationCount() != 0)
                                                {
                                                    if (!objectAlreadyLoaded)
                                                        LoadAssociated_CommonObjectAndSharedAssociationFix(conn, entComponent, LoadingDocument, SnapshotTime);
                                                }
                                            }
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        // All failures from the fetch or from the nested recursion
                                        // are rewrapped with the "Entity not found - " prefix.
                                        throw new DBEntityException("Entity not found - " + ex.Message, ex);
                                    }
                                }
                            }
                            else
                            {
                                // Children found by search go through the same identity table
                                // before being recursed into.
                                DBEntity dbEntitySearch = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                                dbEntitySearch.DefaultDSLPackageName = m_DSLPackageName;
                                dbEntitySearch.Connection = conn;

                                EntityList entAssocResults = dbEntitySearch.Search(entParent, assAssoc, SnapshotTime);
                                this.ExecutionLog.AddRange(dbEntitySearch.ExecutionLog);
                                foreach (DocumentEntity entItem in entAssocResults)
                                {
                                    // Null entries in the search result are ignored.
                                    if (entItem != null)
                                    {
                                        // If the same class and OBID were already loaded anywhere
                                        // in this load, that instance is added instead of the
                                        // fresh search row and is not recursed again. This is what
                                        // stops an entity graph with back-references from
                                        // recursing forever.
                                        DocumentEntity entFoundObject = (DocumentEntity) m_EntityHash[assAssoc.ClassName + entItem.OBID];
                                        if (entFoundObject != null)
                                        {
                                            assAssoc.AsList.Add(entFoundObject);
                                        }
                                        else
                                        {
                                            // A new entity is registered before the recursion, so
                                            // any path that leads back to it finds the entry and
                                            // stops.
                                            m_EntityHash.Add(assAssoc.ClassName + entItem.OBID, entItem);
                                            assAssoc.AsList.Add(entItem);
                                            //now load the search results from here
                                            LoadAssociated_CommonObjectAndSharedAssociationFix(conn, entItem, LoadingDocument, SnapshotTime);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Children finish and get OnAfterLoad before their parent.
                entParent.OnAfterLoad(false);
                if (rootAssociator)
                {
                    m_EntityHash.Clear();
                    m_EntityHash = null;
                }
                AxTrace.TraceExit();

            }            
            #endregion 

            /// <summary>
            /// Saves one entity on the caller's connection. DBEntity.Save decides from the entity
            /// what to write, and its log is appended. Any failure is wrapped with the entity's
            /// XML, so the message identifies the data that failed. It does no enlisting itself and
            /// relies on the caller's transaction.
            /// </summary>
            private void SaveSingleEntity(OPConnection conn, DocumentEntity Entity)
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                try
                {
                    DBEntity dbEntity = new DBEntity(Entity);
                    dbEntity.Connection = conn;
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Save();
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException("Error saving entity " + Entity.ToXml(XmlOutputFlags.Default), ex);
                }
                AxTrace.TraceExit();
            }

            /// <summary>
            /// Same as SaveSingleEntity, except that entities in the Deleted state are saved
            /// through m_DSLPackageNameUpdate, which has no setter here. All other states use the
            /// normal package.
            /// </summary>
            private void SaveSingleEntityAux(OPConnection conn, DocumentEntity Entity)
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                try
                {
                    DBEntity dbEntity = new DBEntity(Entity);
                    dbEntity.Connection = conn;
                    if (Entity.PersistState == Garvidor.Common.BaseEntities.Entity.EntityState.Deleted)
                        dbEntity.DefaultDSLPackageName = m_DSLPackageNameUpdate;
                    else
                        dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Save();
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException("Error saving entity " + Entity.ToXml(XmlOutputFlags.Default), ex);
                }
                AxTrace.TraceExit();
            }

            /// <summary>
            /// Saves the entity's group in one transaction: first the group's deleted entities,
            /// then the entities in the list itself. Enlisting with EnlistOrRequire means that when
            /// the caller already holds a transaction, the group becomes part of it.
            /// </summary>
            public void SaveEntityGroup(DocumentEntity Entity)
            {
                this.ExecutionLog.Clear();

                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                string entityInfo = "";
                OPConnection conn = OpenConnection();
                try
                {
                    // Enlist needs the connection that the line above has just opened.
                    this.Enlist(EnlistMethodEnum.EnlistOrRequire);
                    EntityList documentList = Entity.GetEntityGroupList();

                    foreach (DocumentEntity entity in documentList.DeletedEntities)
                    {
                        // Remembers the entity being saved, so the wrapping error below names the
                        // one that failed.
                        entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                        SaveSingleEntity(conn, entity);
                    }

                    foreach (DocumentEntity entity in documentList)
                    {
                        entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                        SaveSingleEntity(conn, entity);
                    }

                    // Pops the entry pushed by the Enlist above, keeping the stack balanced.
                    this.Commit();
                }
                catch (Exception ex)
                {
                    // Pops that same entry; if it was a placeholder inside the caller's
                    // transaction, Abort also aborts the caller's transaction.
                    this.Abort();
                    throw new OraclePersistenceException("Saving entity " + entityInfo, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
            }


            /// <summary>
            /// Saves one entity in its own transaction, or inside the caller's if one is open. On
            /// failure the transaction entry is aborted and the error carries the entity's XML.
            /// </summary>
            public void SaveEntity(DocumentEntity Entity)
            {
                this.ExecutionLog.Clear();

                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                OPConnection conn = OpenConnection();
                try
                {
                    this.Enlist(EnlistMethodEnum.EnlistOrRequire);
                    SaveSingleEntity(conn, Entity);
                    this.Commit();
                }
                catch (Exception ex)
                {
                    this.Abort();
                    throw new OraclePersistenceException("Error saving entity " + Entity.ToXml(XmlOutputFlags.Default), ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
            }

            /// <summary>
            /// Saves every entity the document reports, in list order, in one transaction. It
            /// returns true when all succeed; a failure aborts and throws, so false is never
            /// returned to the caller.
            /// </summary>
            public bool Save(EntityDocument Document)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                bool blnReturn = true;
                string entityInfo = "";
                OPConnection conn = OpenConnection();
                try
                {
                    this.Enlist(EnlistMethodEnum.EnlistOrRequire);
                    EntityList entityList = Document.GetEntityList();
                    foreach (DocumentEntity entity in entityList)
                    {
                        entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                        SaveSingleEntity(conn, entity);
                    }
                    this.Commit();
                    // Runs only after a successful commit, so a failed save leaves the document's
                    // change tracking as it was.
                    Document.ReconcileSavedState();
                }
                catch (Exception ex)
                {
                    this.Abort();
                    blnReturn = false;
                    throw new OraclePersistenceException("Saving entity " + entityInfo, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return blnReturn;
            }

            /// <summary>
            /// Same flow as Save, but each entity goes through SaveSingleEntityAux, which routes
            /// deleted entities to the update package.
            /// </summary>
            public bool SaveObjects(EntityDocument Document)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                bool blnReturn = true;
                string entityInfo = "";
                OPConnection conn = OpenConnection();
                try
                {
                    this.Enlist(EnlistMethodEnum.EnlistOrRequire);
                    EntityList entityList = Document.GetEntityList();
                    foreach (DocumentEntity entity in entityList)
                    {
                        entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                        SaveSingleEntityAux(conn, entity);
                    }
                    this.Commit();
                    Document.ReconcileSavedState();
                }
                catch (Exception ex)
                {
                    this.Abort();
                    blnReturn = false;
                    throw new OraclePersistenceException("Saving entity " + entityInfo, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return blnReturn;
            }

            #region Find Methods
            /// <summary>
            /// Typed wrapper without row locks. If the result is not a T, the cast throws.
            /// </summary>
            public T Find<T>(OID key, bool loadAssociated) where T : DocumentEntity
            {
                this.ExecutionLog.Clear();
                return (T)Find(key, typeof(T), loadAssociated, false);
            }

            /// <summary>
            /// Lock variant: the caller must already hold an open connection and a transaction. The
            /// locks are taken inside that transaction and last until the caller commits or aborts.
            /// Without both, it throws before any query runs.
            /// </summary>
            public T FindAndLock<T>(OID key, bool loadAssociated) where T : DocumentEntity
            {
                this.ExecutionLog.Clear();
                if (m_ConnectionCount == 0 || !IsInTransaction())
                {
                    throw new InvalidOperationException("Cannot call ExecuteQueryAndLock on a closed connection or a connection without a transaction");
                }

                return (T)Find(key, typeof(T), loadAssociated, true);
            }

            /// <summary>
            /// Builds a DBEntity for the requested type, fetches the row by key, optionally with
            /// row locks, and then loads its associations without a document filter, using the
            /// key's DateTime as the snapshot. A null result skips the association load and is
            /// returned as is.
            /// </summary>
            private DocumentEntity Find(OID key, Type entityType, bool loadAssociated, bool lockRows)
            {
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                OPConnection conn = OpenConnection();
                DocumentEntity entity = null;
                try
                {
                    DBEntity dbEntity = new DBEntity(entityType);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    dbEntity.LockRows = lockRows;
                    entity = (DocumentEntity)dbEntity.Find(key);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);

                    if (entity != null & loadAssociated)
                        LoadAssociated(conn, entity, null, key.DateTime);
                }
                catch (Exception ex)
                {
                    // Builds the message from the type, the key and the inner message, and raises
                    // it through OraclePersistenceException.Throw.
                    OraclePersistenceException.Throw("Exception finding entity " + entityType.Name + " with key " + key.ToString() + " : " + ex.Message, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }

                AxTrace.TraceExit();
                return entity;
            }

            /// <summary>
            /// Public entry point; it clears the log and never locks.
            /// </summary>
            public DocumentEntity Find(OID key, Type entityType, bool loadAssociations)
            {
                this.ExecutionLog.Clear();
                return Find(key, entityType, loadAssociations, false);
            }

            /// <summary>
            /// The default is to load every association.
            /// </summary>
            public DocumentEntity Find(OID key, Type entityType)
            {
                this.ExecutionLog.Clear();
                return Find(key, entityType, true);
            }
            #endregion 
            /// <summary>
            /// Every row of the type, with no parameters (the form 053 and 045 call).
            /// </summary>
            public EntityList Search(string sWhere, string sOrderBy, Type EntityType)
            {
                return Search(sWhere, sOrderBy, EntityType, null, null, 0);
            }

            /// <summary>
            /// Convenience overload that asks for no associations to be joined.
            /// </summary>
            public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues)
            {
                return Search(sWhere, sOrderBy, EntityType, ParamNames, ParamValues, 0);
            }

            public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues)
            {
                return Search(sWhere, sOrderBy, EntityType, Associations, ParamNames, ParamValues, 0);
            }

            public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                EntityList oList = Search(sWhere, sOrderBy, EntityType, null, ParamNames, ParamValues, MaxResults);
                AxTrace.TraceExit();
                return oList;
            }

            /// <summary>
            /// Runs DBEntity.CustomAssociationSearch with the given association names and
            /// enum-description flag. Failures are wrapped with the where clause as the message.
            /// </summary>
            public EntityList CustomAssociationSearch(string sWhere, string sOrderBy, Type EntityType, string[] CustomAssociations, string[] ParamNames, object[] ParamValues, int MaxResults, bool AutoEnumDescriptions)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }

                AxTrace.TraceEnter();

                EntityList oReturn = null;
                OPConnection conn = OpenConnection();
                try
                {

                    DBEntity dbEntity = new DBEntity(EntityType);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    oReturn = dbEntity.CustomAssociationSearch(sWhere, sOrderBy, ParamNames, ParamValues, CustomAssociations, MaxResults, AutoEnumDescriptions);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException(sWhere, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return oReturn;
            }

            /// <summary>
            /// Uses no table-name override.
            /// </summary>
            public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults)
            {
                this.ExecutionLog.Clear();
                return Search(sWhere, sOrderBy, EntityType, Associations, ParamNames, ParamValues, MaxResults, null);
            }

            /// <summary>
            /// Uses no distinct field list.
            /// </summary>
            public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName)
            {
                this.ExecutionLog.Clear();
                return Search(sWhere, null, sOrderBy, EntityType, Associations, ParamNames, ParamValues, MaxResults, dbTableName);
            }

            /// <summary>
            /// Final search overload that the simpler ones chain into. dbTableName, when given,
            /// replaces the table the type would normally map to; LoadEnumerationDescriptions uses
            /// this to read a table named after an enum. ParamNames and ParamValues are passed to
            /// CustomSearch unchanged, and failures are wrapped with the where clause as the
            /// message.
            /// </summary>
            public EntityList Search(string sWhere, string[] sDistinct, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                EntityList oReturn = null;
                OPConnection conn = OpenConnection();
                try
                {
                    DBEntity dbEntity = new DBEntity(EntityType);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    dbEntity.DBTableName = dbTableName;

                    oReturn = dbEntity.CustomSearch(sWhere, sDistinct, sOrderBy, Associations, ParamNames, ParamValues, MaxResults);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException(sWhere, ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return oReturn;
            }

            /// <summary>
            /// Uses 0 as the result limit.
            /// </summary>
            public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues)
            {
                this.ExecutionLog.Clear();
                return LoadEntity(sWhere, sOrderBy, EntityType, ParamNames, ParamValues, 0);
            }

            /// <summary>
            /// Searches for matching rows and then loads each result's associations without a
            /// document filter and with DateTime.MinValue as the snapshot time. There is no catch,
            /// so errors reach the caller unwrapped, while the connection is still closed by the
            /// finally block.
            /// </summary>
            public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxReturn)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                OPConnection conn = OpenConnection();
                EntityList returnedEntities;
                try
                {
                    DBEntity dbEntity = new DBEntity(EntityType);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    returnedEntities = dbEntity.CustomSearch(sWhere, null, sOrderBy, null, ParamNames, ParamValues, MaxReturn);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                    foreach (Entity oEntity in returnedEntities)
                    {
                        // The `as` cast hands the loader a DocumentEntity or null.
                        LoadAssociated(conn, oEntity as DocumentEntity, null, DateTime.MinValue);
                    }
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return returnedEntities;
            }

            /// <summary>
            /// Paged version of LoadEntity. CustomSearch fills totalRecords through its out
            /// parameter, and only the entities of the requested page get their associations
            /// loaded.
            /// </summary>
            public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int page, int pageSize, out long totalRecords)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                OPConnection conn = OpenConnection();
                EntityList returnedEntities;
                try
                {
                    DBEntity dbEntity = new DBEntity(EntityType);
                    dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntity.Connection = conn;
                    returnedEntities = dbEntity.CustomSearch(sWhere, null, sOrderBy, null, ParamNames, ParamValues, page, pageSize, out totalRecords);
                    this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
                    foreach (Entity oEntity in returnedEntities)
                    {
                        LoadAssociated(conn, oEntity as DocumentEntity, null, DateTime.MinValue);
                    }
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }
                AxTrace.TraceExit();
                return returnedEntities;
            }

            /// <summary>
            /// Uses 0 as the row limit, which the overload below treats as "all rows".
            /// </summary>
            public DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues)
            {
                this.ExecutionLog.Clear();
                return ExecuteQuery(Query, ParameterNames, ParameterValues, 0);
            }

            /// <summary>
            /// Runs one SQL statement and returns the first value that ExecuteScalar produces. The
            /// command is disposed by its using block.
            /// </summary>
            public object ExecuteScalar(string Query, string[] ParameterNames, object[] ParameterValues)
            {
                object returnValue = null;
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                // Names and values must both be null or both be set with equal lengths; for
                // example 2 names with 1 value throws before any connection is opened.
                if ((ParameterNames != null) && (ParameterValues == null) || (ParameterNames == null) && (ParameterValues != null) || (ParameterNames != null) && (ParameterNames.Length != ParameterValues.Length))
                {
                    throw new OraclePersistenceException("Programming Error: ParameterNames.Length != ParameterValues.Length!");
                }
                OPConnection conn = OpenConnection();
                try
                {
                    using (OracleCommand cmd = conn.CreateOracleCommand(Query))
                    {
                        // Binding by name lets parameters be added in any order, regardless of
                        // where they appear in the SQL.
                        cmd.BindByName = true;
                        if (ParameterNames != null)
                        {
                            // Each value goes through DBEntity.ValidateParameter before it is
                            // bound.
                            for (int i = 0; i < ParameterNames.Length; i++)
                                cmd.Parameters.Add(ParameterNames[i], DBEntity.ValidateParameter(ParameterValues[i]));
                        }

                        returnValue = cmd.ExecuteScalar();
                    }
                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException(ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }

                AxTrace.TraceExit();
                return returnValue;
            }

            /// <summary>
            /// Fills a DataTable named "Result" from the query, with the same parameter-array rules
            /// as ExecuteScalar. A MaxRecords of 0 means every row.
            /// </summary>
            public DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues, int MaxRecords)
            {
                this.ExecutionLog.Clear();
                if (m_disposed) {
                    throw new ObjectDisposedException("OraclePersistence");
                }
                AxTrace.TraceEnter();
                if ((ParameterNames != null) && (ParameterValues == null) || (ParameterNames == null) && (ParameterValues != null) || (ParameterNames != null) && (ParameterNames.Length != ParameterValues.Length))
                {
                    throw new OraclePersistenceException("Programming Error: ParameterNames.Length != ParameterValues.Length!");
                }
                OPConnection conn = OpenConnection();
                DataTable oReturn = new DataTable();
                try
                {
                    using (OracleCommand cmd = conn.CreateOracleCommand(Query))
                    {
                        cmd.BindByName = true;
                        if (ParameterNames != null)
                        {
                            for (int i = 0; i < ParameterNames.Length; i++)
                                cmd.Parameters.Add(ParameterNames[i], DBEntity.ValidateParameter(ParameterValues[i]));
                        }
                        using (OracleDataAdapter adapter = new OracleDataAdapter(cmd))
                        {
                            DataSet myDS = new DataSet();
                            // The table is created inside a DataSet so that the limited Fill overload can
                            // target it by the source-table name "Result".
                            oReturn = myDS.Tables.Add("Result");
                            // With a limit, rows are read from index 0 up to MaxRecords; for example 50
                            // gives the first 50 rows. Without one, the whole result fills the table.
                            if (MaxRecords != 0)
                                adapter.Fill(myDS, 0, MaxRecords, "Result");
                            else
                                adapter.Fill(oReturn);
                        }
                    }

                }
                catch (Exception ex)
                {
                    throw new OraclePersistenceException(ex);
                }
                finally
                {
                    if (conn != null)
                        CloseConnection();
                }

                AxTrace.TraceExit();
                return oReturn;
            }

            /// <summary>
            /// Loading from a file is not supported by this class; the call always throws.
            /// </summary>
            public bool Load(string Filename, ref EntityDocument Document)
            {
                this.ExecutionLog.Clear();
                throw new OraclePersistenceException("Unhandled Method: Load(string FileName, ref EntityDocument Document)");
            }
        #endregion
        #endregion
        #region Public Methods
        #region EntityQuery
        /// <summary>
        /// Lock variant of the EntityQuery path. It needs an open connection and a transaction, so
        /// the locks stay held until the caller ends that transaction.
        /// </summary>
        public EntityList ExecuteQueryAndLock(EntityQuery query)
        {
            this.ExecutionLog.Clear();
            if (m_ConnectionCount == 0 || !IsInTransaction())
            {
                throw new InvalidOperationException("Cannot call ExecuteQueryAndLock on a closed connection or a connection without a transaction");
            }
            return ExecuteQuery(query, true);
        }

        /// <summary>
        /// Runs the query without row locks.
        /// </summary>
        public EntityList ExecuteQuery(EntityQuery query)
        {
            this.ExecutionLog.Clear();
            return ExecuteQuery(query, false);
        }

        /// <summary>
        /// Runs an EntityQuery through a DBEntity for the query's root type. The table name is set
        /// to the root type's name, and lockRows decides whether rows are locked. Failures are
        /// raised through OraclePersistenceException.Throw.
        /// </summary>
        private EntityList ExecuteQuery(EntityQuery query, bool lockRows)
        {
            this.ExecutionLog.Clear();
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            AxTrace.TraceEnter();
            EntityList list = null;
            OPConnection conn = OpenConnection();
            try
            {
                DBEntity dbEntity = new DBEntity(query.RootType);
                dbEntity.LockRows = lockRows;
                dbEntity.Connection = conn;
                dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                dbEntity.DBTableName = query.RootType.Name;
                list = dbEntity.ExecuteQuery(query);
                this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
            }
            catch (Exception ex)
            {
                OraclePersistenceException.Throw("Error executing EntityQuery", ex);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }

            AxTrace.TraceExit();
            return list;

        }
        #endregion

        /// <summary>
        /// Calls the stored procedure "PackageName.FunctionName", for example a package PKG and a
        /// function P gives "PKG.P". Parameters are bound by name after validation. Nothing is
        /// returned, and failures are wrapped.
        /// </summary>
        public void ExecuteNonQuery(string PackageName, string FunctionName, string[] ParameterNames, object[] ParameterValues)
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            AxTrace.TraceEnter();
            if ((ParameterNames != null) && (ParameterValues == null) || (ParameterNames == null) && (ParameterValues != null) || (ParameterNames != null) && (ParameterNames.Length != ParameterValues.Length))
            {
                throw new OraclePersistenceException("ExecuteNonQuery Programming Error: ParameterNames.Length != ParameterValues.Length!");
            }
            OPConnection conn = OpenConnection();
            try
            {
                using (OracleCommand cmd = conn.CreateOracleCommand(PackageName + "." + FunctionName))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.BindByName = true;
                    if (ParameterNames != null)
                    {
                        for (int i = 0; i < ParameterNames.Length; i++)
                            cmd.Parameters.Add(ParameterNames[i], DBEntity.ValidateParameter(ParameterValues[i]));
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new OraclePersistenceException(ex);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }

            AxTrace.TraceExit();

        }

        /// <summary>
        /// Saves the given list in one transaction, deleted entities first and then the list's own
        /// entries, joining the caller's transaction if one is open. It returns true only after the
        /// commit; a failure aborts and throws.
        /// </summary>
        public bool SaveList(EntityList lstEntities)
        {
            this.ExecutionLog.Clear();
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            bool blnReturn = false;
            AxTrace.TraceEnter();

            string entityInfo = "";
            OPConnection conn = OpenConnection();
            try
            {
                Enlist(EnlistMethodEnum.EnlistOrRequire);
                foreach (DocumentEntity entity in lstEntities.DeletedEntities)
                {
                    entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                    SaveSingleEntity(conn, entity);
                }

                foreach (DocumentEntity entity in lstEntities)
                {
                    entityInfo = entity.GetType().ToString() + " " + entity.OID.ToString();
                    SaveSingleEntity(conn, entity);
                }
                Commit();
                blnReturn = true;
            }
            catch (Exception ex)
            {
                Abort();
                throw new OraclePersistenceException("Saving entity in SaveList " + entityInfo, ex);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
            AxTrace.TraceExit();
            return blnReturn;
        }

        /// <summary>
        /// Search with distinct fields, no associations and no table override.
        /// </summary>
        public EntityList SearchDistinct(string where, string[] distinctFields, string orderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults)
        {
            this.ExecutionLog.Clear();
            return Search(where, distinctFields, orderBy, EntityType, null, ParamNames, ParamValues, MaxResults, null);
        }
        #endregion
        #region IDisposable Members
        /// <summary>
        /// Dispose Method (Can be called after close).
        /// </summary>
        public void Dispose()
        {
            // After Dispose(true) has released the connection there is nothing left for the
            // finalizer to do, so finalization is suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Full Blown Dispose Method.
        /// </summary>
        /// <param name="disposing">False if being called from a deconstructor. True if being called from Dispose().</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless. Only the disposing path touches managed
            // objects. If transaction entries are still on the stack, Abort runs before the
            // connection is disposed, so no transaction is left open on it. The connection is
            // released here whatever the open count is.
            if (!m_disposed) {
                //If being called from dispose, go dispose managed resources.
                if (disposing)
                {
                    if (m_connection != null)
                    {
                        if (m_TransactionStack.Count != 0)
                        {
                            Abort();
                        }
                        m_connection.Dispose();
                        m_connection = null;
                        AxTrace.TraceMessage("Closed oracle connection");
                    }
                }
                // Set on both paths; from here on, every guarded member throws
                // ObjectDisposedException.
                m_disposed = true;
            }
        }

        //Checks for disposal
        private void EnsureNotDisposed()
        {
            // Shared guard used by the connection-setting properties.
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
        }
        #endregion
        #region Enumeration Descriptions
        /// <summary>
        /// Reads descriptions from a table named after the enum type, ordered by ID, and copies
        /// each row's Description into the descriptor attribute at the same position. For example
        /// the third row fills Attributes[2]. Row order must therefore match the attribute order,
        /// and an extra row fails with an index error that is wrapped. Errors from the search
        /// itself occur before the try block.
        /// </summary>
        public EnumDescriptor LoadEnumerationDescriptions(Type EnumType)
        {
            EnumDescriptor descriptor = new EnumDescriptor(EnumType);
            EntityList descriptions = Search("", "ID", typeof(EnumValueDescriptor), null, null, null, 0, EnumType.Name);
            try
            {
                for (int i = 0; i < descriptions.Count; i++)
                {
                    ((Entity)descriptor).Attributes[i].Value = ((Entity)(descriptions[i] as EnumValueDescriptor)).Attributes["Description"].Value;
                }
            }
            catch (Exception ex)
            {
                throw new OraclePersistenceException("Exception in LoadEnumerationDescriptions", ex);
            }
            return descriptor;
        }
        #endregion
        #region Object Section Loading
        /// <summary>
        /// Uses the original loader variant.
        /// </summary>
        public void LoadObjects(object oKey, EntityDocument Document, string section, out DataSection uiSection)
        {
            LoadObjects(oKey, Document, section, out uiSection, LoadFunctionalityVersionEnum.OriginalFunctionality);
        }

        /// <summary>
        /// Loads a document root and only the parts of its graph that a configured section asks
        /// for. It builds the screen section from configuration, finds the root by key, and works
        /// out which classes lie on the path to each requested class. It then attaches the root to
        /// the section and loads only the associations on those paths, attaching their results as
        /// well.
        /// </summary>
        public void LoadObjects(object oKey, EntityDocument Document, string section, out DataSection uiSection, LoadFunctionalityVersionEnum functionalityVersion)
        {
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            AxTrace.TraceEnter();
            this.ExecutionLog.Clear();
            // The configuration lookup runs before any connection is opened, and its errors reach
            // the caller unwrapped.
            uiSection = ConfigManager.ConvertToUISection(ConfigManager.GetObjectInSection(section));
            OID myKey = (OID)oKey;

            //reset and copy the OID into the parent document
            ((Entity)Document.Root).OID.CopyFrom(myKey);

            OPConnection conn = OpenConnection();
            try
            {
                DBEntity dbEntity = new DBEntity(Document.Root);
                dbEntity.DefaultDSLPackageName = m_DSLPackageName;
                dbEntity.Connection = conn;
                dbEntity.Find();
                // Kept in a field, because the association loader later checks it to decide which
                // search results to hand to the section.
                objectsToReturn = ConfigManager.GetListObjectInSection(section);
                // Must run after Find, because it walks the found root's associations; it rebuilds
                // objectsToLoad for this call.
                GetObjectsToLoad(objectsToReturn, dbEntity);
                // Attaches the root entity to every section whose class name matches the root's
                // class.
                AddObjectsToReturn(dbEntity, uiSection.ObjectsSection);
                LoadObjectsAssociated(conn, dbEntity.InnerEntity, Document, myKey.DateTime, functionalityVersion, ref uiSection);
                this.ExecutionLog.AddRange(dbEntity.ExecutionLog);
            }
            catch (Exception ex)
            {
                throw new OraclePersistenceException(ex);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
            AxTrace.TraceExit();
        }

        /// <summary>
        /// Walks the section tree and sets ClassObject on every section whose ClassName equals the
        /// entity's class. It descends only into sections that did not match, so the children of a
        /// matching section are not searched.
        /// </summary>
        private void AddObjectsToReturn(DBEntity dbEntity, List<ObjectSection> lstObjectSection)
        {
            foreach (ObjectSection objectSection in lstObjectSection)
            {
                if (objectSection.ClassName == dbEntity.ClassName)
                {
                    objectSection.ClassObject = dbEntity.InnerEntity;
                }
                else
                {
                    if (objectSection.ChildObjects.Count > 0)
                        AddObjectsToReturn(dbEntity, objectSection.ChildObjects);
                }
            }
        }

        /// <summary>
        /// Same walk for a single associated entity identified by class name.
        /// </summary>
        private void AddObjectsToReturn(string clasName, DocumentEntity documentEntity, List<ObjectSection> lstObjectSection)
        {
            foreach (ObjectSection objectSection in lstObjectSection)
            {
                if (objectSection.ClassName == clasName)
                {
                    objectSection.ClassObject = documentEntity;
                }
                else
                {
                    if (objectSection.ChildObjects.Count > 0)
                        AddObjectsToReturn(clasName, documentEntity, objectSection.ChildObjects);
                }
            }
        }

        /// <summary>
        /// Same walk, but attaches a whole result list.
        /// </summary>
        private void AddObjectsToReturn(string clasName, EntityList entityList, List<ObjectSection> lstObjectSection)
        {
            foreach (ObjectSection objectSection in lstObjectSection)
            {
                if (objectSection.ClassName == clasName)
                {
                    objectSection.ClassObject = entityList;
                }
                else
                {
                    if (objectSection.ChildObjects.Count > 0)
                        AddObjectsToReturn(clasName, entityList, objectSection.ChildObjects);
                }
            }
        }

        /// <summary>
        /// Builds objectsToLoad: the root class first, then for each required class the classes on
        /// a path from the root to it. Entries matching the root are first removed from the
        /// required list by substring, so "Policy" would also remove "PolicyItem". Matching here
        /// and in the loader is by Contains, not by equality.
        /// </summary>
        private void GetObjectsToLoad(List<string> objectsRequired, DBEntity entParent)
        {
            objectsToLoad = new List<string>();
            objectsToLoad.Add(entParent.ClassName);
            if (objectsRequired.Exists(p => p.Contains(entParent.ClassName)))
                objectsRequired.RemoveAll(p => p.Contains(entParent.ClassName));
            foreach (string className in objectsRequired)
            {
                LoadObjectsToAdd(className, entParent.InnerEntity);
            }
        }

        /// <summary>
        /// Searches the type graph depth-first from a blank instance of each associated class,
        /// without touching the database. On the first path that reaches className it adds the
        /// classes on the way back up: the target first, then each intermediate class. For example
        /// Root→A→B with target B adds B and then A. A single composition can be the target but is not
        /// searched beyond.
        /// </summary>
        private bool LoadObjectsToAdd(string className, DocumentEntity entParent)
        {
            string sAssemblyName = entParent.GetType().Assembly.GetName().Name;
            string sNameSpace = entParent.GetType().Namespace;
            foreach (Association assAssoc in entParent.Associated)
            {
                if (assAssoc.IsSource)
                {
                    // The BranchID copy for same-class associations, as in the original loader.
                    if (assAssoc.ClassName == entParent.GetType().Name)
                        assAssoc.AssociationKey.BranchID = entParent.OID.BranchID;

                    DBEntity dbEntityChild = null;
                    if (assAssoc.RemoteClassType != null)
                    {
                        dbEntityChild = new DBEntity(assAssoc.RemoteClassType);
                    }
                    else
                    {
                        dbEntityChild = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                        dbEntityChild.DefaultDSLPackageName = m_DSLPackageName;
                    }

                    // An abstract class cannot be instantiated to read its associations, so its
                    // concrete subtypes are searched instead.
                    if (!dbEntityChild.EntityType.IsAbstract)
                    {
                        // The blank instance exists only so its association metadata can be
                        // walked; no connection is assigned to this DBEntity.
                        DocumentEntity entChild = dbEntityChild.CreateTypedEntity();
                        if (dbEntityChild.ClassName == className)
                        {
                            objectsToLoad.Add(dbEntityChild.ClassName);
                            // Returning at the first hit means that only one path is recorded for
                            // each required class.
                            return true;
                        }
                        if (assAssoc.Aggregation != AggregationType.Composition || assAssoc.Multiplicity != 1)
                        {
                            if (LoadObjectsToAdd(className, entChild))
                            {
                                objectsToLoad.Add(dbEntityChild.ClassName);
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (LoadObjectsNoAbstractToAdd(className, dbEntityChild))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the subtypes of an abstract class: concrete subtypes are checked by name and
        /// then walked, and abstract ones are searched in turn. It returns true at the first
        /// subtype that leads to className.
        /// </summary>
        private bool LoadObjectsNoAbstractToAdd(string className, DBEntity entParent)
        {
            foreach (Type subType in entParent.GetEntitySubTypes(entParent.EntityType))
            {
                // Subtypes are resolved by name in the abstract type's own assembly and namespace.
                DBEntity dbSubEntity = new DBEntity(entParent.EntityType.Assembly.GetName().Name, entParent.EntityType.Namespace, subType.Name);
                if (!dbSubEntity.EntityType.IsAbstract)
                {
                    DocumentEntity entChild = dbSubEntity.CreateTypedEntity();
                    if (dbSubEntity.ClassName == className)
                    {
                        objectsToLoad.Add(dbSubEntity.ClassName);
                        return true;
                    }
                    if (LoadObjectsToAdd(className, entChild))
                        return true;
                }
                else
                {
                    if (LoadObjectsNoAbstractToAdd(className, dbSubEntity))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the service-proxy cache like LoadAssociated, then always uses the original-style
        /// filtered loader; functionalityVersion is not consulted.
        /// </summary>
        private void LoadObjectsAssociated(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime, LoadFunctionalityVersionEnum functionalityVersion, ref DataSection dataSection)
        {
            //initialise the proxy cache
            if (this.m_PersistenceServiceProxyCache == null)
                this.m_PersistenceServiceProxyCache = new Dictionary<Type, object>();
            else
                this.m_PersistenceServiceProxyCache.Clear();

            LoadObjectsAssociated_Original(conn, entParent, LoadingDocument, SnapshotTime, ref dataSection);
        }

        /// <summary>
        /// Like LoadAssociated_Original, except that at this top level only associations whose
        /// class appears in objectsToLoad are followed. Below each followed search association,
        /// LoadAssociated_Original loads the whole subtree without this filter. Search results for
        /// requested classes are also attached to the section tree. The identity table is shared
        /// with that unfiltered recursion.
        /// </summary>
        private void LoadObjectsAssociated_Original(OPConnection conn, DocumentEntity entParent, EntityDocument LoadingDocument, DateTime SnapshotTime, ref DataSection dataSection)
        {
            bool rootAssociator = false;
            if (m_disposed) {
                throw new ObjectDisposedException("OraclePersistence");
            }
            if (m_EntityHash == null)
            {
                rootAssociator = true;
                m_EntityHash = new Hashtable();
            }
            AxTrace.TraceEnter();
            string sAssemblyName = entParent.GetType().Assembly.GetName().Name;
            string sNameSpace = entParent.GetType().Namespace;
            foreach (Association assAssoc in entParent.Associated)
            {
                // Skips any association whose class name does not occur, by substring, in an
                // objectsToLoad entry.
                string sClassName = assAssoc.ClassName;
                string sFKRoleName = assAssoc.FKRoleName;
                string sSourceClassName = assAssoc.SourceClassName;
                //only associations leading to a requested object are loaded
                if (!objectsToLoad.Exists(p => p.Contains(assAssoc.ClassName)))
                    continue;

                // Target-side associations are skipped, as in the other loaders.
                if (!assAssoc.IsSource)
                    continue;

                bool doLoad = true;
                if (LoadingDocument != null)
                    doLoad = LoadingDocument.ShouldLoadAssociation(assAssoc);
                if (!doLoad)
                    continue;

                // Composition handling is the same as in the original loader, and its results are
                // not written into the section tree.
                if (assAssoc.Aggregation == AggregationType.Composition && assAssoc.Multiplicity == 1)
                {
                    if (assAssoc.IsDataContract)
                    {
                        if ((assAssoc.AssociationKey.OBID != System.Guid.Empty) && (assAssoc.AssociationKey.OBID != entParent.OID.OBID))
                        {
                            IAxDTO dtoObject = (IAxDTO)m_EntityHash[assAssoc.AssociationKey.OBID];
                            if (dtoObject == null)
                            {
                                object persistenceServiceObject = null;
                                if (this.m_PersistenceServiceProxyCache.ContainsKey(assAssoc.PersistenceStoreType))
                                {
                                    persistenceServiceObject = this.m_PersistenceServiceProxyCache[assAssoc.PersistenceStoreType];
                                }
                                else
                                {
                                    persistenceServiceObject = m_ServiceFactory.GetServiceOfType(assAssoc.PersistenceStoreType);
                                    this.m_PersistenceServiceProxyCache.Add(assAssoc.PersistenceStoreType, persistenceServiceObject);
                                }

                                dtoObject = (IAxDTO)(((dynamic)persistenceServiceObject).FindDTO(assAssoc.AssociationKey, false, m_SessionID));
                                m_EntityHash.Add(assAssoc.AssociationKey.OBID, dtoObject);
                            }

                            if (dtoObject == null)
                            {
                                throw new Exception(string.Format("Unable To Load DTO of type {0} With OID {1} (Associated from Entity {2})",
                                    assAssoc.ClassName,
                                    assAssoc.AssociationKey.ToString(),
                                    entParent.GetType().Name));
                            }

                            assAssoc.AsDCObject = dtoObject;
                        }
                    }
                    else
                    {
                        if (assAssoc.ClassName == entParent.GetType().Name)
                            assAssoc.AssociationKey.BranchID = entParent.OID.BranchID;

                        DBEntity dbEntityComposition = null;
                        if (assAssoc.RemoteClassType != null)
                        {
                            dbEntityComposition = new DBEntity(assAssoc.RemoteClassType);
                        }
                        else
                        {
                            dbEntityComposition = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                            dbEntityComposition.DefaultDSLPackageName = m_DSLPackageName;
                        }
                        dbEntityComposition.Connection = conn;
                        try
                        {
                            if ((assAssoc.AssociationKey.OBID != System.Guid.Empty) && (assAssoc.AssociationKey.OBID != entParent.OID.OBID))
                            {
                                DocumentEntity entComponent = (DocumentEntity)m_EntityHash[assAssoc.AssociationKey.OBID];
                                if (entComponent == null)
                                {
                                    entComponent = (DocumentEntity)dbEntityComposition.Find(assAssoc.AssociationKey);
                                    this.ExecutionLog.AddRange(dbEntityComposition.ExecutionLog);
                                    m_EntityHash.Add(assAssoc.AssociationKey.OBID, entComponent);
                                }

                                if (entComponent == null)
                                {
                                    throw new Exception(string.Format("Unable To Load Entity of type {0} With OID {1} (Associated from Entity {2}",
                                        assAssoc.ClassName,
                                        assAssoc.AssociationKey.ToString(),
                                        dbEntityComposition.ClassName));
                                }
                                assAssoc.AsList.Add(entComponent);
                            }
                        }
                        catch (Exception ex)
                        {
                            throw new DBEntityException("Entity not found - " + ex.Message, ex);
                        }
                    }
                }
                else
                {
                    // Searches as of the snapshot time, just as the original loader does.
                    DBEntity dbEntitySearch = new DBEntity(sAssemblyName, sNameSpace, assAssoc.ClassName);
                    dbEntitySearch.DefaultDSLPackageName = m_DSLPackageName;
                    dbEntitySearch.Connection = conn;

                    EntityList entAssocResults = dbEntitySearch.Search(entParent, assAssoc, SnapshotTime);
                    this.ExecutionLog.AddRange(dbEntitySearch.ExecutionLog);
                    foreach (DocumentEntity entItem in entAssocResults)
                    {
                        assAssoc.AsList.Add(entItem);
                        // The nested recursion is unfiltered and switches to the original loader,
                        // so everything below this result is loaded.
                        LoadAssociated_Original(conn, entItem, LoadingDocument, SnapshotTime);
                    }

                    // Only search results whose class name matches a requested object, by
                    // substring, are handed to the section.
                    if (objectsToReturn.Exists(p => p.Contains(assAssoc.ClassName)))
                    {
                        if (entAssocResults.Count > 0)
                        {
                            // A single-valued association with exactly one result attaches that
                            // entity; anything else attaches the list. For example, multiplicity 1
                            // with two results attaches the list.
                            if (assAssoc.Multiplicity == 1 && entAssocResults.Count < 2)
                                AddObjectsToReturn(assAssoc.ClassName, (DocumentEntity)entAssocResults[0], dataSection.ObjectsSection);
                            else
                                AddObjectsToReturn(assAssoc.ClassName, entAssocResults, dataSection.ObjectsSection);
                        }
                    }
                }
            }
            // Called after the filtered associations are filled, as in the other loaders.
            entParent.OnAfterLoad(false);
            if (rootAssociator)
            {
                m_EntityHash.Clear();
                m_EntityHash = null;
            }
            AxTrace.TraceExit();
        }
        #endregion
        #region Private Fields
        private bool m_disposed = false;
        /// <summary>
        /// Stays empty until a caller sets it; it is passed as-is to new connections and FindDTO
        /// calls.
        /// </summary>
        private Guid m_SessionID = Guid.Empty;
        private string m_DataSource = null;
        private string m_Password = null;
        private string m_UserName = null;
        /// <summary>
        /// Defaults to 0 and, unlike the pool settings, has no "not set" sentinel.
        /// </summary>
        private int m_CommandTimeout = 0;
        /// <summary>
        /// The -1 sentinels here mean "leave the connection's default", so OpenConnection skips
        /// them.
        /// </summary>
        private int m_ConnectionLifeTime = -1;
        private int m_ConnectionTimeout = -1;
        private int m_MaxPoolSize = -1;
        private int m_MinPoolSize = -1;
        private int m_IncrementPoolSizeBy = -1;
        private int m_DecrementPoolSizeBy = -1;
        /// <summary>
        /// The number of OpenConnection calls not yet matched by CloseConnection; the shared
        /// connection lives while it is above zero.
        /// </summary>
        private int m_ConnectionCount;

        /// <summary>
        /// Identity table for one load, null between loads. The first loader call that finds it
        /// null creates it and is the only call that clears it.
        /// </summary>
        private Hashtable m_EntityHash = null;

        /// <summary>
        /// Service objects keyed by persistence store type, reset at the start of each association
        /// load.
        /// </summary>
        private Dictionary<Type, object> m_PersistenceServiceProxyCache = null;
        #endregion
        #region Public Enums
        #endregion
        #region Protected Fields
        protected IServiceFactory m_ServiceFactory = null;
        /// <summary>
        /// Stack of OraclePersistenceTransaction entries: owners hold a real OracleTransaction and
        /// placeholders hold none. It is protected, so subclasses see the same stack.
        /// </summary>
        protected Stack m_TransactionStack = null;
        #endregion
        #region Private Methods
        /// <summary>
        /// The single connection shared by every operation on this instance while the open count is
        /// above zero.
        /// </summary>
        private OPConnection m_connection = null;
        private string m_ConnectionString = null;
        private string m_AlternateSchema = null;
        /// <summary>
        /// Default package for DBEntity operations; the "dsl package" key of the connection string
        /// replaces it.
        /// </summary>
        private string m_DSLPackageName = "DSL_NET";
        /// <summary>
        /// Used only by SaveSingleEntityAux for entities in the Deleted state.
        /// </summary>
        private string m_DSLPackageNameUpdate = "SOLTAREX_UPDATE_NET";
        /// <summary>
        /// Rebuilt by each LoadObjects call and read by the filtered loader it starts.
        /// </summary>
        private List<string> objectsToLoad;
        /// <summary>
        /// Set by each LoadObjects call from configuration; GetObjectsToLoad removes the root's
        /// entries from it.
        /// </summary>
        private List<string> objectsToReturn;
        #endregion

        #region Public Nested classes

        #region Public EnumValueDescriptor class
        /// <summary>
        /// Row type for the enum description tables: one string attribute, Description. The table
        /// name is supplied per search rather than taken from the class.
        /// </summary>
        [PersistenceInfo("ID")]
        public class EnumValueDescriptor : DocumentEntity
        {
            #region Constructors
            public EnumValueDescriptor()
            {
                base.AddAttributeInfo("Description", 0, typeof(string));
            }
            #endregion
        }
        #endregion
        #endregion Public Nested classes

        #region Public Properties
        /// <summary>
        /// Most public calls clear this first and then append the statements logged by each
        /// DBEntity they use, so it reflects the last public call. Nested public calls, such as
        /// Find inside a caller's work, clear it as well.
        /// </summary>
        public List<OracleExecutionLog> ExecutionLog { get; private set; }
        #endregion
    }
}
