/*
 * Opens a VistaDB connection from a stored connection string, retrying a configured number of
 * times with a pause between tries. Once open, it hands out transactions and the raw connection.
 * The connection stays null until Open succeeds, so InnerConnection, BeginTransaction and Close
 * all depend on Open having run first.
 */
using System;
using System.Threading;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;
using VistaDB;

namespace Garvidor.Common.Persistence
{
    public class VistaConnection : IPersistenceConnection
    {
        #region Data 

        /// <summary>
        /// Null until Open runs; after a failed final attempt it still refers to the disposed
        /// connection.
        /// </summary>
        VistaDBConnection m_DBConnection;
        string m_ConnectionString;

        #endregion

        #region Constructors 

        public VistaConnection(string ConnectionString)
        {
            m_ConnectionString = ConnectionString;
            m_DBConnection = null;
        }

        #endregion Constructors

        #region Properties


        public VistaDBConnection InnerConnection
        {
            get { return m_DBConnection; }
        }


        #endregion 

        #region IPersistenceConnection Members


        /// <summary>
        /// Wraps the driver transaction so callers only see IPersistenceTransaction; this throws if
        /// Open has not run, because the connection is still null.
        /// </summary>
        public IPersistenceTransaction BeginTransaction()
        {
            VistaDBTransaction trans = m_DBConnection.BeginTransaction();
            return new VistaPersistenceTransaction(trans);
        }

        public void Open()
        {

            AxTrace.TraceEnter();
            int retryCount = 0;
            // Either retrieve Retry Count from Config or set Default
            if (!ConfigManager.TryGet<int>("VistaDB.RetryCount", out retryCount))
                retryCount = 3;

            // Either retrieve the Retry Sleep time from Config or set Default
            int retrySleep = 0;
            if(!ConfigManager.TryGet<int>("VistaDB.RetrySleep", out retrySleep))
                retrySleep = 100;

            // Math.Max ensures at least one attempt even when the configured count is zero or
            // negative; with such a count, the first failure throws because i >= retryCount - 1
            // already holds.
            for (int i = 0; i < Math.Max(retryCount, 1); i++)
            {
                try
                {
                    // A fresh connection object is built for each attempt, because a failed one is
                    // disposed in the catch block.
                    m_DBConnection = new VistaDBConnection(m_ConnectionString);

                    m_DBConnection.Open();
                    
                    break;
                }
                catch (Exception e)
                {
                    if (m_DBConnection != null)
                        m_DBConnection.Dispose();
                    // With the defaults, attempts 0 and 1 each sleep 100 ms after failing and
                    // attempt 2 throws, so at most 200 ms is spent waiting.
                    if (i >= (retryCount - 1))
                    {
                        // thrown on last iteration only
                        throw new VistaPersistenceException(string.Format("Exception opening Vista Database after {0} retries using connection string " + "[{1}]", retryCount, m_ConnectionString), e);
                    }
                    else
                    {
                        Thread.Sleep(retrySleep);
                    }
                }
            }
            AxTrace.TraceExit();

        }

        public void Close()
        {
            m_DBConnection.Close();
        }

        #endregion
    }
}
