/*
 * Stores and reads entities in a VistaDB file database. Ordinary saves and loads go through the
 * shared base persistence, using the VistaDBEntity and VistaConnection objects created here. Bulk
 * save, index search, delete-all and row counting open the database file directly, naming the
 * table after the entity type's name in upper case. Those direct paths first pull the file name
 * from the DataSource part of the connection string and throw if none is found. Raw SQL queries
 * and package calls throw.
 */
using System;
using System.Diagnostics;
using System.Data;

using VistaDB;

using Garvidor.Common;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Persistence
{
    public class VistaPersistence: BaseDBPersistence, IDBPersistence
    {
        private string m_ConnectionString;

        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                m_ConnectionString = value;
            }
        }

        /// <summary>
        /// Each factory overload returns a VistaDBEntity, so the base persistence gets
        /// VistaDB-specific SQL and parameters whichever overload it uses.
        /// </summary>
        protected override BaseDBEntity CreateDBEntity(DocumentEntity innerEntity)
        {
            return new VistaDBEntity(innerEntity);
        }

        protected override BaseDBEntity CreateDBEntity(string AssemblyName, string NameSpace, string ClassName)
        {
            return new VistaDBEntity(AssemblyName, NameSpace, ClassName);
        }

        protected override BaseDBEntity CreateDBEntity(Type InnerEntityType)
        {
            return new VistaDBEntity(InnerEntityType);
        }

        /// <summary>
        /// Returns an unopened connection; opening and retrying are left to VistaConnection.Open.
        /// </summary>
        protected override IPersistenceConnection CreateNewConnection()
        {
            return new VistaConnection(m_ConnectionString);
        }

        public VistaPersistence(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        /// <summary>
        /// Marked obsolete as a warning only, so callers still compile but get an exception at run
        /// time.
        /// </summary>
        [Obsolete("SQL Queries are not implemented in vistapersistence", false)]
        public override System.Data.DataTable ExecuteQuery(string Query, string[] ParameterNames, object[] ParameterValues, int MaxRecords)
        {
            throw new VistaPersistenceException("Not Implemented in VistaPersistence - use objects instead");
        }

        [Obsolete("Package calls are not implemented in vistapersistence", false)]
        public override void ExecuteNonQuery(string PackageName, string FunctionName, string[] ParameterNames, object[] ParameterValues)
        {
            throw new VistaPersistenceException("Not Implemented in VistaPersistence - use objects instead");
        }

        /// <summary>
        /// Obsolete with the error flag set, so any call compiled against this type fails to build.
        /// </summary>
        [Obsolete("Package calls are not implemented in vistapersistence", true)]
        public override object ExecuteScalar(string Query, string[] ParameterNames, object[] ParameterValues)
        {
            throw new VistaPersistenceException("Not Implemented in VistaPersistence - use objects instead");
        }

        /// <summary>
        /// Parse the Connection String to get just the Database Filename
        /// </summary>
        /// <returns>The Database Filename as defined in the Connection String</returns>
		private string GetDatabaseFilename()
		{

                // For example, "DataSource=app.vdb;Password=x" splits into two pairs and yields
                // "app.vdb". The key is matched regardless of case, but only when the pair holds
                // exactly one '=' and the key has no surrounding spaces.
                string[] vars = ConnectionString.Split(new char[] { ';' });

                foreach (string thisvar in vars)
                {
                    string[] elements = thisvar.Split(new char[] { '=' });
                    if (elements[0].ToUpper() == "DATASOURCE" && elements.Length == 2)
                    {
                        return elements[1];
                    }
                }
                // Reports the failure in debug builds; otherwise callers get an empty string, and
                // each of them throws its own exception.
                Debug.Assert(false, "Could not extract database filename from connection string " + 
                                     "\"" + ConnectionString + "\"");
                return String.Empty;
		}

		/// <summary>
		/// When fastBind is false, the list goes through the base class save. When it is true, rows
		/// are inserted straight into the table without SQL commands. A null or empty list does
		/// nothing.
		/// </summary>
		public void SaveList(EntityList lstSave, bool fastBind)
		{
            AxTrace.TraceEnter();

            if (lstSave != null && lstSave.Count > 0)
            {
                if (!fastBind)
                    base.SaveList(lstSave);
                else
                {
                    // Every item in the list is written into the table named after the first
                    // item's type.
                    Type type1 = lstSave[0].GetType();

                    string DatabaseFilename = GetDatabaseFilename();
                    if (DatabaseFilename.Equals(String.Empty))
                        throw new VistaPersistenceException("Could not read database Filename from connection string " + ConnectionString);

                    // The database is opened for this call only and disposed by the using block;
                    // nothing is shared with VistaConnection.
                    using (VistaDBDatabase DatabaseSource = new VistaDBDatabase(DatabaseFilename, false, false))
                    {
                        try
                        {
                            // Open the database
                            if (DatabaseSource.Connect())
                            {
                                VistaDBTable vtab = new VistaDBTable(DatabaseSource, type1.Name.ToUpper());

                                if (vtab.Open())
                                {
                                    try
                                    {
                                        // Each entity becomes one new row, posted before the next
                                        // begins, so a failure part way through leaves the rows
                                        // already posted in place.
                                        foreach (Entity ent in lstSave)
                                        {
                                            // Create a new row
                                            vtab.Insert();

                                            // Put the OBID in the OBID column 
                                            vtab.PutObject("OBID", ent.OID.OBID);


                                            try
                                            {
                                                string curAttrib = "";

                                                // Populate the rest of the row with the appropriate data
                                                foreach (EntityAttribute attrib in ent.Attributes)
                                                {
                                                    curAttrib = attrib.Name;
                                                    // Null values are skipped, leaving that column as
                                                    // Insert left it.
                                                    if (attrib.Value != null)
                                                    {
                                                        // Enum values go into a column named after the
                                                        // attribute with "_FK" appended; for example,
                                                        // attribute Status writes Status_FK.
                                                        if (attrib.Value.GetType().IsEnum)
                                                        {
                                                            curAttrib += "_FK";
                                                            vtab.PutObject(curAttrib, attrib.Value);
                                                        }
                                                        else
                                                        {
                                                            // Other values go into the column of the same name,
                                                            // with Currency converted to double.
                                                            vtab.PutObject(curAttrib, VistaPersistenceHelperFunctions.MapAttributeValueToVistaType(attrib));
                                                            
                                                        }
                                                    }
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                throw new VistaPersistenceException("Putting Data (table)", e);
                                            }
                                            try
                                            {
                                                // Put any necessary data in the row
                                                foreach (Association association in (ent as DocumentEntity).Associated)
                                                {
                                                    // A column is set only for associations that need a
                                                    // foreign key and have a non-empty OBID; the column
                                                    // is named after the role plus "_FK".
                                                    if (BaseDBEntity.NeedsForeignKey(association))
                                                    {
                                                        if (association.AssociationKey.OBID != Guid.Empty)
                                                            vtab.PutObject(association.FKRoleName + "_FK", association.AssociationKey.OBID);
                                                    }
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                throw new VistaPersistenceException("Associations", e);
                                            }
                                            // Post the added row - this commits any changes
                                            vtab.Post();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        // Any failure while filling rows is wrapped again with the
                                        // table name, and the finally block still closes the
                                        // table.
                                        throw new VistaPersistenceException("Populating table " + type1.Name.ToUpper(), e);
                                    }
                                    finally
                                    {
                                        // Close the table
                                        vtab.Close();
                                    }
                                }
                                else
                                    throw new VistaPersistenceException("Could not open table " + type1.Name.ToUpper());
                            }
                            else
                                throw new VistaPersistenceException("Could not connect to " + DatabaseFilename);
                        }
                        catch (Exception e)
                        {
                            // This catch also wraps the exceptions raised above for a failed
                            // connect or table open, so callers always see the file name in the
                            // outermost message.
                            throw new VistaPersistenceException("Attempting to open " + DatabaseFilename, e);
                        }
                    }
                }
            }
            AxTrace.TraceExit();
		}

        /// <summary>
        /// Returns, as new entityType instances, the rows of that type's table whose named key
        /// columns match keyValues. keyValues needs at least as many entries as keys. With no keys,
        /// it returns rows from the start of the index.
        /// </summary>
        public EntityList IndexSearch(Type entityType, string indexName, string[] keys, string[] keyValues, bool useFilter)
        {
            Debug.Assert(entityType.Equals(typeof(DocumentEntity)) ||
                          entityType.IsSubclassOf(typeof(DocumentEntity)));


            EntityList entities = new EntityList(0, entityType, null);

            VistaDBDatabase DatabaseSource = null;
            VistaDBTable vtab = null;

            string DatabaseFilename = GetDatabaseFilename();
            if (DatabaseFilename.Equals(String.Empty))
                throw new VistaPersistenceException("Could not read database Filename from connection string " + ConnectionString);
            try
            {
                DatabaseSource = new VistaDBDatabase(DatabaseFilename, false, true);//non exclusive and log truncation on;
                DatabaseSource.Connect();

                string tableName = entityType.Name.ToUpper();
                vtab = new VistaDBTable(DatabaseSource, tableName);
                vtab.Open();

                // The active index sets the order of the scan, and the matching loop below stops
                // at the first row that doesn't match.
                vtab.ActiveIndex = indexName;

                string filterString = "";

                // Without a filter, a Find string is built instead: keys NAME and CODE with values
                // O'Hara and 7 give "NAME:'O''Hara';CODE:'7';", with single quotes doubled.
                if (!useFilter)
                {
                    if (keys != null)
                    {
                        for (int i = 0; i < keys.Length; i++)
                            filterString += keys[i] + ":'" + (keyValues[i] ?? "").Replace("'", "''") + "';";
                    }
                }
                else
                {
                    if (keys != null)
                    {
                        // With a filter, the same keys give "NAME='O''Hara' and CODE='7'".
                        for (int i = 0; i < keys.Length; i++)
                        {
                            filterString += keys[i] + "='" + (keyValues[i] ?? "").Replace("'", "''") + "'";

                            if (i < keys.Length - 1)
                                filterString += " and ";
                        }
                    }
                    vtab.SetFilter(filterString);
                }

                bool found = true;

                // Find positions the table on the first index match; with a filter, or with no
                // keys, the scan starts at the current row.
                if (keys != null && !useFilter)
                    found = vtab.Find(filterString, indexName);
                else
                    found = true;

                // The loop ends at the end of the set or at the first row whose key columns don't
                // all equal keyValues when compared as strings through ToString.
                while (found && !vtab.EndOfSet())
                {
                    found = true;
                    if (keys != null)
                    {
                        for (int i = 0; i < keys.Length; i++)
                        {
                            object res = vtab.GetObject(keys[i]);

                            if (res == null || res.ToString() != keyValues[i])
                            {
                                found = false;
                                break;
                            }
                        }
                    }

                    if (found)
                    {
                        // entityType needs a public parameterless constructor; fields read as null
                        // or DBNull leave the attribute's default value.
                        DocumentEntity entity = (DocumentEntity)Activator.CreateInstance(entityType);

                        foreach (EntityAttribute attrib in entity.Attributes)
                        {
                            object field = vtab.GetObject(attrib.Name);
                            if (field != null && field != System.DBNull.Value)
                                attrib.Value = field;
                        }
                        entities.Add(entity);
                    }
                    vtab.Next();
                }
            }
            finally
            {
                // Table and database are closed in that order even when a step above throws.
                if (vtab != null)
                {
                    vtab.Close();
                }
                if (DatabaseSource != null)
                {
                    DatabaseSource.Close();
                }
            }
            return entities;
        }

		/// <summary>
		/// Opens the file, empties the type's table without logging, and closes it. If connecting
		/// or opening the table returns false, nothing is deleted and no error is raised. Other
		/// failures are wrapped with a null message.
		/// </summary>
		public void DeleteAllEntities(Type entityType)
		{
            AxTrace.TraceEnter();

            string DatabaseFilename = GetDatabaseFilename();
            if (DatabaseFilename.Equals(String.Empty))
                throw new VistaPersistenceException("Could not read database Filename from connection string " + ConnectionString);
            using (VistaDBDatabase DatabaseSource = new VistaDBDatabase(DatabaseFilename, false, false))
            {
                try
                {
                    // Open the database
                    if (DatabaseSource.Connect())
                    {
                        // Select the specified table
                        VistaDBTable vtab = new VistaDBTable(DatabaseSource, entityType.Name.ToUpper());

                        if (vtab.Open())
                        {
                            // Delete all rows and no logging
                            vtab.DeleteAllRows(false);

                            // Close the table
                            vtab.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new VistaPersistenceException(null, e);
                }
                finally
                {
                    // Closes only when connected, since Connect may have failed; the using block
                    // then disposes the database.
                    if (DatabaseSource.Connected)
                        DatabaseSource.Close();
                }
            }

            AxTrace.TraceExit();
        }


		/// <summary>
		/// Returns the table's row count, or -1 when the database can't be connected or the table
		/// can't be opened.
		/// </summary>
		public long GetNumberOfEntities(Type entityType)
		{
			long retVal = -1;
            AxTrace.TraceEnter();

            
            string DatabaseFilename = GetDatabaseFilename();
            if (DatabaseFilename.Equals(String.Empty))
                throw new VistaPersistenceException("Could not read database Filename from connection string " + ConnectionString);
            using (VistaDBDatabase DatabaseSource = new VistaDBDatabase(DatabaseFilename, false, false))
            {
                try
                {
                    // Open the database
                    if (DatabaseSource.Connect())
                    {
                        // Select the specified table
                        VistaDBTable vtab = new VistaDBTable(DatabaseSource, entityType.Name.ToUpper());

                        if (vtab.Open())
                        {
                            // Get the row count
                            retVal = vtab.RowCount();

                            // Close the table
                            vtab.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new VistaPersistenceException(null, e);
                }
                finally
                {
                    if (DatabaseSource.Connected)
                        DatabaseSource.Close();
                }
            }

            AxTrace.TraceExit();
			return retVal;
		}

        /// <summary>
        /// Returns '@', the first character of ParameterCharacter.
        /// </summary>
        [Obsolete("Use ParameterCharacter property instead")]
        public char QueryParameterCharacter()
        {
            return ParameterCharacter[0];
        }

        public override string ParameterCharacter
        {
            get { return "@"; }
        }

        /// <summary>
        /// A plain stored value that nothing in this class reads.
        /// </summary>
        public override Guid SessionID
        {
            get;
            set;
        }

        public override DateTime DatabaseDateTime
        {
            // Reads the local clock of this process rather than any time held by the database.
            get { return DateTime.Now; }
        }

    }
}
