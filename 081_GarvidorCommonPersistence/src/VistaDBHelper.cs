/*
 * Reports whether a named table exists in an embedded database file. The path is checked on disk
 * before a connection is opened, so a missing file raises FileNotFoundException and a failed
 * connection raises VistaDBHelperException.
 */
using System;
using System.IO;
using VistaDB;

namespace Garvidor.Common.Persistence
{

    public class VistaDBHelperException : BaseException
    {
        public VistaDBHelperException() { }
        public VistaDBHelperException(string message, Exception e) : base(message, e) { }
        public VistaDBHelperException(string message) : base(message) { }
    }
    public class VistaDBHelper
    {
        /// <summary>
        /// Open specified vistaDB and check if table specified exists
        /// </summary>        
        /// <returns>Returns true if table exists</returns>
        public static bool DoesTableExist(string vistaDBPath, string tableName)
        {
            bool result = false;
            // Checking first means a bad path reports the file path instead of a connection
            // failure.
            if (!File.Exists(vistaDBPath))
            {
                throw new FileNotFoundException("Specified vista DB does not exist", vistaDBPath);
            }
            // The using block disposes the database on every exit, including the throw when
            // Connect fails.
            using (var vistaDatabase = new VistaDBDatabase(vistaDBPath, false, false))
            {
                if (vistaDatabase.Connect())
                {
                    result = vistaDatabase.IsTableExist(tableName);
                    vistaDatabase.Close();
                    return result;
                }
                else
                    throw new VistaDBHelperException("Vista connection failed");
            }
        }
    }
}
