using System;
using System.Data;
using System.Diagnostics;
using System.Collections;
using System.Reflection;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Common.Persistence
{
    public class SaveListProgressEventArgs : EventArgs
    {
        public int CurrentIndex;
        public int ListCount;
    }
    public delegate void SaveListProgressDelegate(object sender, SaveListProgressEventArgs e);

	/// <summary>
	/// This is an abstract class that provides basic plumbing for derived classes
	/// to create SQL persistence. It is SQL provider independant.
	/// 
	/// Supports Enlist/Abort/Commit style transaction handling.
	/// Connection is maintained until all nested connections close
	/// </summary>
	public abstract class BaseDBPersistence : IPersistence, IDisposable
	{
        public event SaveListProgressDelegate SaveListProgressChanged;
        public void DoSaveListProgressChanged(int listCount, int currentIndex)
        {
            if (SaveListProgressChanged != null)
            {
                SaveListProgressEventArgs eventArgs = new SaveListProgressEventArgs();
                eventArgs.ListCount = listCount;
                eventArgs.CurrentIndex = currentIndex;
                SaveListProgressChanged(this, eventArgs);
            }
        }
		protected Stack m_TransactionStack = null;
		private IPersistenceConnection m_Connection = null;
		private int m_ConnectionCount;
        protected Garvidor.Common.BaseWCF.IServiceFactory m_ServiceFactory;


		public BaseDBPersistence()
		{
			AxTrace.TraceEnter();
			m_TransactionStack = new Stack();	
			m_ConnectionCount = 0;
			AxTrace.TraceExit();
		}
        public BaseDBPersistence(Garvidor.Common.BaseWCF.IServiceFactory ServiceFactory)
            : this()
        {
            m_ServiceFactory = ServiceFactory;
        }
        public Garvidor.Common.BaseWCF.IServiceFactory ServiceFactory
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
		/// Create a new (not yet opened) connection for this persistence model
		/// </summary>
		protected abstract IPersistenceConnection CreateNewConnection();
		/// <summary>
		/// Create the database entity handling the given entity type
		/// </summary>
		protected abstract BaseDBEntity CreateDBEntity(Type InnerEntityType);
		/// <summary>
		/// Create the database entity wrapping the given entity
		/// </summary>
		protected abstract BaseDBEntity CreateDBEntity(DocumentEntity innerEntity);
		/// <summary>
		/// Create the database entity handling the class given by assembly, namespace and class name
		/// </summary>
		protected abstract BaseDBEntity CreateDBEntity(string AssemblyName, string NameSpace, string ClassName);

		/// <summary>
		/// Open a connection.
		/// You must eventually call CloseConnection for every OpenConnection you perform otherwise
		/// you will visibly leak connections.
		/// </summary>
		public IPersistenceConnection OpenConnection()
		{
            if(m_Connection == null || m_ConnectionCount == 0)
            {
                System.Diagnostics.Debug.Assert(m_ConnectionCount == 0);
                m_Connection = CreateNewConnection();
                m_Connection.Open();
            }
            m_ConnectionCount++;
			return m_Connection;
		}
        /// <summary>
        /// Close connection - must be called for every successful OpenConnection call.
        /// </summary>
        public void CloseConnection()
        {
            if (m_Connection != null)
            {
                --m_ConnectionCount;
                if (m_ConnectionCount == 0)
                {
                    System.Diagnostics.Debug.Assert(m_TransactionStack.Count == 0, "Transaction stack not 0 - possible transaction open/close mismatch");
                    m_Connection.Close();
                    AxTrace.TraceMessage("Closed connection");
                }
            }
        }
        /// <summary>
        /// Return the current Transaction (or null if none)
        /// </summary>
        protected IPersistenceTransaction CurrentTransaction
        {
            get
            {
                foreach(IPersistenceTransaction trans in m_TransactionStack)
                {
                    if(trans.IsRealTransaction())
                        return trans;   //return first real transaction
                }
                return null;
            }
        }
        /// <summary>
        /// Return whether or not we are in transaction
        /// </summary>
        public  bool IsInTransaction()
        {
            return (CurrentTransaction != null);
        }
        /// <summary>
        /// Enlist this Save operation into an already existing transaction.
        /// This allows for nested transactions, and treats nested transactions
        /// as one transaction.
        /// The Abort method will abort our Transaction (which might result in more
        /// than one Enlist being cancelled, but do not use nested transaction with
        /// a Save Batch - we need proper nested transactions for that to work.
        /// We could still use the commits of each entity as part of a xml batch
        /// but we lose the transactional nature of the batch. (?)
        /// 
        /// Note: Need two parts of API for document save depending on 
        ///       how much control the App Layer has:
        ///       a) Enlisted Save (THIS METHOD)
        ///          - App Layer controls transactions and number of save/feed/enlist calls
        ///       b) Document Save Method
        ///          - App Layer hands a document to the persistence layer, and expects it to save it.
        /// </summary>
        public void Enlist(EnlistMethodEnum EnlistMethod)
        {
            if(m_Connection == null)
                throw new BaseDBPersistenceException("Cannot enlist - no active connection has been opened");
            switch(EnlistMethod)
            {
                case EnlistMethodEnum.SupportsTransaction:
                    if(!IsInTransaction())
                    {
                        IPersistenceTransaction pt = m_Connection.BeginTransaction();
                        m_TransactionStack.Push(pt);
                    }
                    else
                        m_TransactionStack.Push(new DummyTransaction());
                    break;
                case EnlistMethodEnum.RequiresExisting:
                    if(!IsInTransaction())
                        throw new BaseDBPersistenceException("Attempt to enlist with RequiresExisting failed (no existing transaction) - BaseDBPersistence");
                    m_TransactionStack.Push(new DummyTransaction());
                    break;
                case EnlistMethodEnum.Required:
                    // cannot nest transactions - only one "real" transaction at a time.
                    if(IsInTransaction())
                        throw new BaseDBPersistenceException("Cannot create a new nested (Required) transaction within BaseDBPersistence");
                    IPersistenceTransaction pt2 = m_Connection.BeginTransaction();
                    m_TransactionStack.Push(pt2);
                    break;
                case EnlistMethodEnum.Not_Supported:
                    m_TransactionStack.Push(new DummyTransaction());
                    break;
            }
        }
        /// <summary>
        /// Rolls back the latest enlist operation, and marks it aborted.
        /// </summary>
        public void Abort()
        {
    		IPersistenceTransaction trans = CurrentTransaction;
            if (m_TransactionStack.Count > 0)
            {
                IPersistenceTransaction pt = (IPersistenceTransaction)m_TransactionStack.Pop();
                if (pt != null)
                    pt.Rollback();
            }
        }

        public void Commit()
        {
            if (m_TransactionStack.Count > 0)
            {
                IPersistenceTransaction pt = (IPersistenceTransaction)m_TransactionStack.Pop();
                pt.Commit();
            }
        }

		/// <summary>
		/// Load EntityDocument
		/// 
		/// Key is a CiOID in this implementation, but may be any key that the derived class can deal with
		/// (i.e. long dateranged IOI values to sequential unique Integer values).
		/// </summary>
		public void  Load(object oKey, ref EntityDocument Document)
		{
			AxTrace.TraceEnter();
			OID key = (OID) oKey;
			((Entity)Document.Root).OID.CopyFrom(key);
            IPersistenceConnection conn = OpenConnection();
			try
			{
				BaseDBEntity dbRoot = CreateDBEntity(Document.Root);
                dbRoot.Connection = conn;
				dbRoot.Find();
				
				//Now recursively load any required associated entities
				LoadAssociated(conn, dbRoot.InnerEntity, Document ,key.DateTime);
				
			}
			catch(Exception e)
			{
				throw new BaseDBPersistenceException(e);
			}
			finally
			{
				if (conn != null)
					CloseConnection();
			}
			AxTrace.TraceExit();
		}
           
		/// <summary>
		/// Recursively loads the associated entities of an entity
		/// </summary>
		private void LoadAssociated( IPersistenceConnection conn, 
			DocumentEntity entParent, EntityDocument LoadingDocument, System.DateTime SnapshotTime)
		{
			AxTrace.TraceEnter();
			string assemblyName = entParent.GetType().Assembly.GetName().Name;
			string nameSpace = entParent.GetType().Namespace;
			
			// iterate through the list of associated terminal classes
			foreach (Association a in entParent.Associated)
			{
				string aClassName = a.ClassName;                    //Class that this Association connects to (or from)
				string aFKRoleName = a.FKRoleName;
				string SourceClassName = a.SourceClassName;
				if (a.IsSource)     
				{
					//If this is a small non-changing list, we probably should always load it
					//In this scenario, logic should be provided in the generic EntityDocument.ShouldLoadAssociation
					//method, to decide whether to auto load those usually not needed associations.
					bool Load = true;  
					if (LoadingDocument != null) 					
						Load = LoadingDocument.ShouldLoadAssociation(a);
					if (Load)
					{
						if(a.Aggregation == AggregationType.Composition && a.Multiplicity == 1)
						{ 
							// forward load of associated entity (we only have the key - discovered from the FKRole name)
							BaseDBEntity  dbTerminal = CreateDBEntity(assemblyName, nameSpace, a.ClassName);
							dbTerminal.Connection = conn;
							try
							{
								if (a.AssociationKey.OBID != System.Guid.Empty
									&& a.AssociationKey.OBID != entParent.OID.OBID)
								{
									// we have reference to the associated entity so we find it and add it to the aggregation list
									DocumentEntity entFound = (DocumentEntity)dbTerminal.Find( a.AssociationKey );
									a.AsList.Add(entFound);
								}
							}
							catch (Exception ex)
							{
								throw new BaseDBPersistenceException("Entity not found - " + ex.Message, ex);
							}
                        }
						else
						{ 
							// reverse load of associated entity (we have the associated interface to search by)
							BaseDBEntity dbTerminal = CreateDBEntity(assemblyName, nameSpace, a.ClassName);
							dbTerminal.Connection = conn;
							EntityList lstFOSV = dbTerminal.Search(entParent, a, SnapshotTime);
							
							foreach (DocumentEntity aggregatedEntity in lstFOSV)
							{
								a.AsList.Add(aggregatedEntity);
								// recursively load all associations of this entity
								LoadAssociated(conn, aggregatedEntity, LoadingDocument, SnapshotTime);
							}
						}
					}
				}
			}
			entParent.OnAfterLoad(false);
			AxTrace.TraceExit();
		} 
		
		
		private void SaveSingleEntity(IPersistenceConnection conn, DocumentEntity Entity)
		{
			AxTrace.TraceEnter();	
			try
			{
				BaseDBEntity db = CreateDBEntity(Entity);
				db.Connection = conn;
				db.Save();
			}
			catch(Exception ex)
			{
				throw new BaseDBPersistenceException("Error saving entity " + Entity.ToXml(), ex);
			}
			AxTrace.TraceExit();        
		}

		/// <summary>
		/// Saves the deleted and current entities of the entity group within one transaction
		/// </summary>
		public void SaveEntityGroup(DocumentEntity Entity)
		{
			AxTrace.TraceEnter();
			string strClass = "";
			IPersistenceConnection conn = OpenConnection();
			bool enlisted = false;
			try
			{
				Enlist(EnlistMethodEnum.SupportsTransaction);
				enlisted = true;
				EntityList entList = Entity.GetEntityGroupList();
				foreach(DocumentEntity entChild in entList.DeletedEntities)
				{
					strClass = entChild.GetType().ToString() + " " + entChild.OID.ToString();
					SaveSingleEntity(conn, entChild);
				}
				foreach(DocumentEntity entChild in entList)
				{
					strClass = entChild.GetType().ToString() + " " + entChild.OID.ToString();
					SaveSingleEntity(conn, entChild);
				}
				Commit();
			}
			catch(Exception ex)
			{
				if (enlisted)
					Abort();
				throw new BaseDBPersistenceException("Saving entity " + strClass, ex);
			}
			finally
			{
				//Has always to be at least 1 open connection
				if (conn != null)
					CloseConnection();

			}
			AxTrace.TraceExit();
		}

		/// <summary>
		/// Saves a single entity within a transaction
		/// </summary>
		public void SaveEntity(DocumentEntity Entity)
		{
			AxTrace.TraceEnter();	
		
			IPersistenceConnection conn = OpenConnection();
			bool enlisted = false;
			try
			{
				Enlist(EnlistMethodEnum.SupportsTransaction);
				enlisted = true;
				SaveSingleEntity(conn, Entity);
				Commit();
			}
			catch(Exception ex)
			{
				if (enlisted)
					Abort();
				throw new BaseDBPersistenceException("Error saving entity " + Entity.ToXml(), ex);
			}
            finally
            {
                //Has always to be at least 1 open connection
                if (conn != null)
                    CloseConnection();

            }
			AxTrace.TraceExit();        
		}

		/// <summary>
		/// Saves all entities of the document within one transaction
		/// </summary>
		public bool Save(EntityDocument Document)
		{        
			AxTrace.TraceEnter();
			bool retVal = true;
			string strClass = "";
			IPersistenceConnection conn = OpenConnection();
			bool enlisted = false;
			try
			{
				Enlist(EnlistMethodEnum.SupportsTransaction);				
				enlisted = true;
				EntityList entList = Document.GetEntityList();

				foreach(DocumentEntity entry in entList)
				{
					strClass = entry.GetType().ToString() + " " + entry.OID.ToString();
					SaveSingleEntity(conn, entry);
				}
				Commit();	
			}
			catch(Exception ex)
			{
				if (enlisted)
					Abort();
				retVal = false;
				throw new BaseDBPersistenceException("Saving entity " + strClass, ex);
			}
            finally
            {
                //Has always to be at least 1 open connection
                if (conn != null)
                    CloseConnection();

            }
			AxTrace.TraceExit();
			return retVal;
		}

		/// <summary>
		/// Find a single instance of a Document Entity
		/// </summary>
		/// <param name="key">A key unique for the Entity</param>
		/// <param name="loadAssociated">Whether to load the associations of the entity</param>
		/// <returns>A single instance of the requested document entity, or null if not found</returns>
		public T Find<T>(OID key, bool loadAssociated) where T : DocumentEntity
		{
            return (T)Find(key, typeof(T), loadAssociated);
		}
        /// <summary>
        /// Find a single instance of a Document Entity, with option to load
        /// all the associations (relationships) from the entity
        /// </summary>
        public DocumentEntity Find(OID key, Type EntityType, bool loadAssociated)
        {
            AxTrace.TraceEnter();

			IPersistenceConnection conn = OpenConnection();
			DocumentEntity entFound = null;
            try
            {
                BaseDBEntity db = CreateDBEntity(EntityType);
                db.Connection = conn;
                entFound = (DocumentEntity)db.Find(key);
                //if originally there are associated elements - load them
                if (entFound != null & loadAssociated)
                {
                    LoadAssociated(conn, entFound, null, key.DateTime);
                }

            }
            catch (Exception e)
            {
                throw new BaseDBPersistenceException("Exception finding entity " + EntityType.Name + " with key " + key.ToString() + " : " + e.Message, e);
            }
            finally
            {
                if (conn != null)
                {
                    CloseConnection();
                }
            }
            AxTrace.TraceExit();
            return entFound;
        }
        public DocumentEntity Find(OID key, Type entityType)
        {
            return Find(key, entityType, true);
        }
		/// <summary>
		/// Load a list of entities of type entityType that satisfy condition
		/// NOTE ParamNames and ParamValues define the order of parameters (much like method signatures)
		/// </summary>
        public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxResults)
        {
            AxTrace.TraceEnter();
            EntityList lstFound = Search(sWhere, sOrderBy, EntityType, (string[])null, ParamNames, ParamValues, MaxResults);
            AxTrace.TraceExit();
            return lstFound;
        }

        /// <summary>
        /// Load a collection of entities of type entityType that satisfy condition.
        /// Note that the base persistence doesn't know anything about associations,
        /// so CustomAssociationSearch doesn't do any magic.
        /// Note: some other persistance classes, there's no "magic"
        /// </summary>
        /// <param name="sWhere">Where clause</param>
        /// <param name="sOrderBy">Order by clause</param>
        /// <param name="EntityType">Entity type</param>
        /// <param name="CustomAssociations">As in CustomSearch method EntityXml class</param>
        /// <param name="ParamNames">List of parameter names</param>
        /// <param name="ParamValues">List of parameter values</param>
        /// <param name="AutoEnumDescriptions">Indicates if should load enums descriptions from CS_queries or not</param>
        /// <param name="MaxResults">Maximum number of rows returned</param>
        /// <returns>The list of entities found</returns>
        public EntityList CustomAssociationSearch(string sWhere, string sOrderBy, Type EntityType, string[] CustomAssociations, string[] ParamNames, object[] ParamValues, int MaxResults, bool AutoEnumDescriptions)
        {
            AxTrace.TraceEnter();
            EntityList lstFound = null;
            IPersistenceConnection conn = OpenConnection();
            try
            {
                BaseDBEntity db = CreateDBEntity(EntityType);
                db.Connection = conn;
                lstFound = db.CustomAssociationSearch(sWhere, sOrderBy, ParamNames, ParamValues, CustomAssociations, MaxResults, AutoEnumDescriptions);
            }
            catch (Exception e)
            {
                throw new BaseDBPersistenceException(sWhere, e);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
            AxTrace.TraceExit();
            return lstFound;
        }
		/// <summary>Load a list of entities of type entityType that satisfy condition.
		/// Base this search on Distinct values (of a number of fields probably OBID,OID,Hist Version ,ect) 
		/// so all associations evaluate to 1:1 as agregating/joining </summary>
		/// <param name="where">Where clause</param>
		/// <param name="distinctFields">List of fields to analyse/aggregate</param>
		/// <param name="orderBy">Order by clause</param>
		/// <param name="entityType">Entity type</param>
		/// <param name="paramNames">List of parameter names</param>
		/// <param name="paramValues">List of parameter values</param>
		/// <param name="maxResults">Maximum number of rows returned</param>
		public EntityList SearchDistinct(string where, string[] distinctFields, string orderBy, Type entityType, string[] paramNames, object[] paramValues, int maxResults)
		{
			return Search(where, distinctFields, orderBy, entityType, null, paramNames, paramValues, maxResults, null);
		}

        public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults)
        {
            return Search(sWhere, sOrderBy, EntityType, Associations, ParamNames, ParamValues, MaxResults, null);
        }
        public EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName)
        {
            return Search(sWhere, null, sOrderBy, EntityType, Associations, ParamNames, ParamValues, MaxResults, dbTableName);
        }

        public EntityList Search(string sWhere, string[] sDistinct, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames, object[] ParamValues, int MaxResults, string dbTableName)
        {
            AxTrace.TraceEnter();
            EntityList lstFound = null;
            IPersistenceConnection conn = OpenConnection();
            try
            {
                BaseDBEntity db = CreateDBEntity(EntityType);
                db.Connection = conn;
                db.DBTableName = dbTableName; // typenameresolution
                lstFound = db.CustomSearch(sWhere, sDistinct, sOrderBy, Associations, ParamNames, ParamValues, MaxResults);
            }
            catch (Exception e)
            {
                throw new BaseDBPersistenceException(sWhere, e);
            }
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
            AxTrace.TraceExit();
            return lstFound;
        }

        public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues)
        {
            return LoadEntity(sWhere, sOrderBy, EntityType, ParamNames, ParamValues, 0);
        }
     
        public EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues, int MaxReturn)
        {
			AxTrace.TraceEnter();
			IPersistenceConnection conn = OpenConnection();
			EntityList lstFound;
			try
			{
				BaseDBEntity db = CreateDBEntity(EntityType);
				db.Connection = conn;
				 
				//This logic populates HistoricVersion, so later I have to update descriptions of enums.
				lstFound = db.CustomSearch(sWhere, null, sOrderBy, null, ParamNames, ParamValues, MaxReturn);
				foreach(Entity ent in lstFound)
				{
					//load Associated + replace enum descriptions
					LoadAssociated(conn, (DocumentEntity)ent, null, System.DateTime.MinValue);
				}
			}
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
			AxTrace.TraceExit();
			return lstFound;
		}

		/// <summary>
		/// Execute a query that is expected to return a datatable as its response (such as a select statement or stored procedure).
		/// </summary>
		public abstract DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues, int MaxRecords);
		/// <summary>
		/// Execute a query that is expected to return a datatable, without a limit on the number of records
		/// </summary>
		public DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues)
		{
			return ExecuteQuery(Query, ParameterNames, ParameterValues, 0); 
		}
		/// <summary>
		/// Execute a query that is expected to not return a datatable as a result (such as an insert or update statement, or a procedure that
		/// returns a singel or multiple output parameters).
		/// 
		/// Normally used for stored procedures that do not return a dataset but instead return a result code and optionally a message in out parameters.
		/// </summary>
		public abstract void ExecuteNonQuery(string PackageName, string FunctionName, string[] ParameterNames, object[] ParameterValues);
		/// <summary>
		/// Execute the query, and return the first column of the first row - no other data from the query will be returned
		/// in this call. Useful for stored procs that return one value, or selects that return one value.
		/// 
		/// Also useful if the provider returns connection/command parameters as Out params to be read by DbDataReader object. In such case use only this method
		/// for stored proc calling.
		/// </summary>
		public abstract object ExecuteScalar(string Query, string[] ParameterNames, object[] ParameterValues);
		/// <summary>
		/// The character that indicates a parameter in this persistence models query language
		/// </summary>
		public abstract string ParameterCharacter {get;}
		/// <summary>
		/// The session id of this persistence connection...as set by SetUserInfo(String userIdentifier)
		/// </summary>		
		public abstract System.Guid SessionID {get;set;}
		/// <summary>
		/// Issue the query to get the actual database date time (required by BaseDBEntity.Save()
		/// </summary>
		/// <returns></returns>
		public abstract DateTime DatabaseDateTime {get;}


		#region IPersistence Interface

		/// <summary>
		/// This method loads a document from a file
		/// </summary>
		/// <param name="Filename">Name and path of the file</param>
		/// <param name="Document">Document where the file will be loaded</param>
		public bool Load(string Filename, ref EntityDocument Document)
		{
            throw new BaseDBPersistenceException("Unhandled Method: Load(string FileName, ref EntityDocument Document)");  
        }

		/// <summary>
		/// This method loads the document
		/// </summary>
		/// <param name="oKey">Key of the document</param>
		/// <param name="Document">Document where the data will be loaded</param>
		/// <param name="functionalityVersion">Functionality version to load</param>
		public void Load(object oKey, ref EntityDocument Document, Garvidor.Common.BaseEntities.LoadFunctionalityVersionEnum functionalityVersion)
		{
		     throw new BaseDBPersistenceException("Unhandled Method: Load(string FileName, ref EntityDocument Document, LoadFunctionalityVersionEnum functionalityVersion)");  
        }


		/// <summary>
		/// Execute a query according to rules provided by an EntityQuery class structure.
		/// </summary>
		/// <param name="query">EntityQuery class instance containing criteria for search</param>
		/// <returns>EntityList containing entities satisfying the query.</returns>
		public EntityList ExecuteQuery(EntityQuery query)
		{
			AxTrace.TraceEnter();
			EntityList lstFound = null;
			IPersistenceConnection conn = OpenConnection();
			try
			{
				BaseDBEntity db = CreateDBEntity(query.RootType);
				db.Connection = conn;
                db.DBTableName = query.RootType.Name; // typenameresolution
				lstFound = db.ExecuteQuery(query);
			}
			catch(Exception e)
			{
				throw new BaseDBPersistenceException("Error executing EntityQuery", e);
			}
            finally
            {
                if (conn != null)
                    CloseConnection();
            }
			AxTrace.TraceExit();
			return lstFound;
		}

		/// <summary>
		/// Saves the contents of the EntityList.
		/// </summary>
		/// <param name="lstSave">The EntityList to save.</param>
		/// <returns>Success or failure</returns>
		public bool SaveList(EntityList lstSave)
		{
			bool bSaveList = false;
			AxTrace.TraceEnter();	
			string strClass = "";
			IPersistenceConnection conn = OpenConnection();
			bool enlisted = false;
			try
			{
				int totalCount = lstSave.Count + lstSave.DeletedCount;
				Enlist(EnlistMethodEnum.SupportsTransaction);
				enlisted = true;
				int CurrentIndex = 0;
				foreach(DocumentEntity entry in lstSave.DeletedEntities)
				{
					strClass = entry.GetType().ToString() + " " + entry.OID.ToString();

					DoSaveListProgressChanged(totalCount, CurrentIndex);
					SaveSingleEntity(conn, entry);

					CurrentIndex++;
				}
				foreach(DocumentEntity entry in lstSave)
				{
					strClass = entry.GetType().ToString() + " " + entry.OID.ToString();

                    DoSaveListProgressChanged(totalCount, CurrentIndex);
                    SaveSingleEntity(conn, entry);

					CurrentIndex++;

				}
				Commit();	
				bSaveList = true;
			}
			catch(Exception ex)
			{
				if (enlisted)
					Abort();
				throw new BaseDBPersistenceException("Saving entity " + strClass, ex);
			}
            finally
            {
                //Has always to be at least 1 open connection
                if (conn != null)
                    CloseConnection();

            }
			AxTrace.TraceExit();
			return bSaveList;
		}
        
		#endregion
        public void Dispose()
        {
        }

		/// <summary>
		/// This method loads the dataset
		/// </summary>
		/// <param name="oKey">Key of the object</param>
		/// <param name="Document">EntityDocument which is the root of the dataset/entitydocument set</param>
		/// <param name="section">containing the name of the configuration section</param>
		/// <param name="dataSection">DataSection where the items will be loaded from the configuration kept on the Persistence</param>
		public void LoadObjects(object oKey, EntityDocument Document, string section, out Garvidor.Common.Configuration.DataSection dataSection)
		{
			dataSection = new DataSection();
		}

		/// <summary>
		/// This method loads the dataset
		/// </summary>
		/// <param name="oKey">Key of the object</param>
		/// <param name="Document">EntityDocument which is the root of the dataset/entitydocument set</param>
		/// <param name="section">containing the name of the configuration section</param>
		/// <param name="dataSection">DataSection where the items will be loaded from the configuration kept on the Persistence</param>
		/// <param name="functionalityVersion">Functionality version to load</param>
		public void LoadObjects(object oKey, EntityDocument Document, string section, out Garvidor.Common.Configuration.DataSection dataSection, Garvidor.Common.BaseEntities.LoadFunctionalityVersionEnum functionalityVersion)
		{
			dataSection = new DataSection();
		}
		

		/// <summary>
		/// Saving an EntityDocument this way is not supported by this persistence
		/// </summary>
		/// <param name="Document">EntityDocument to save</param>
		public bool SaveObjects(EntityDocument Document)
		{
			throw new BaseDBPersistenceException("Unhandled Method: SaveObjects(EntityDocument Document)"); 
		}
	}
}
