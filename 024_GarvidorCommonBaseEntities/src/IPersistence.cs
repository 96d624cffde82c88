/*
 * Storage contract for entity documents and entities. It covers saving and loading whole
 * documents, saving single entities, groups or lists, searching with filter and order text plus
 * parameter name and value arrays, finding by key, running raw queries and stored functions, and
 * controlling transactions and connections. It extends IDisposable, so callers release an
 * implementation with Dispose.
 */
using System;
using System.Data;

namespace Garvidor.Common.BaseEntities
{
	#region interface IPersistence
	
	/// <summary>
	/// Abstract interface
	/// </summary>
	public interface IPersistence : IDisposable
	{
		bool Save(EntityDocument Document);

        /// <summary>
        /// The document is passed by ref, so an implementation can replace the caller's document
        /// instance, not only fill it.
        /// </summary>
        void Load(object oKey, ref EntityDocument Document,
            LoadFunctionalityVersionEnum functionalityVersion);
		void Load( object key , ref EntityDocument Document );
		void SaveEntity(DocumentEntity Entity);
		void SaveEntityGroup(DocumentEntity Entity);
		EntityList LoadEntity(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues );
		/// <summary>
		/// Each longer Search overload extends the previous parameter list: first a result cap,
		/// then association names, then a table name, then distinct fields.
		/// </summary>
		EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] ParamNames, object[] ParamValues,
			int MaxResults);

	    EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames,
                              object[] ParamValues,
	                          int MaxResults);

		EntityList Search(string sWhere, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames,
                              object[] ParamValues,
	                          int MaxResults, string dbTableName);

		EntityList Search(string sWhere, string[] sDistinct, string sOrderBy, Type EntityType, string[] Associations, string[] ParamNames,
						  object[] ParamValues, int MaxResults, string dbTableName);

		EntityList SearchDistinct(string where, string[] distinctFields, string orderBy, Type EntityType,
					string[] ParamNames, object[] ParamValues, int MaxResults);

		/// <summary>
		/// The generic form constrains T to DocumentEntity and returns a typed result; the other
		/// overloads take the type at run time.
		/// </summary>
		T Find<T>(OID key , bool loadAssociations) where T: DocumentEntity;

		DocumentEntity Find(OID key, Type entityType, bool loadAssociations);

		DocumentEntity Find(OID key, Type entityType);

		void ExecuteNonQuery(string PackageName, string FunctionName, string[] ParameterNames, object[] ParameterValues);
		object ExecuteScalar(string Query,string[] ParameterNames, object[] ParameterValues);

		EntityList ExecuteQuery(EntityQuery query);

		DataTable ExecuteQuery( string Query ,string[] ParameterNames, object[] ParameterValues);
        DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues, int MaxRecords);

		bool IsInTransaction();
		/// <summary>
		/// EnlistMethodEnum chooses whether to join an existing transaction, start a new one, or do
		/// either.
		/// </summary>
		void Enlist(Garvidor.Common.BaseEntities.EnlistMethodEnum EnlistMethod);
		void Abort();
		void Commit();
		bool SaveList(EntityList lstEntities);

		string ParameterCharacter
		{
			get;
		}

        Guid SessionID
        {
            get;
            set;
        }

        DateTime DatabaseDateTime
        {
            get;
        }

        /// <summary>
        /// Opens database connection. Should be called before executing transaction.
        /// </summary>
        /// <returns>IPersistenceConnection</returns>
        IPersistenceConnection OpenConnection();

        /// <summary>
        /// Closes database connection
        /// </summary>
        void CloseConnection();

		Garvidor.Common.BaseWCF.IServiceFactory ServiceFactory
		{
			get; 
			set;
		}
    }
	#endregion
}
