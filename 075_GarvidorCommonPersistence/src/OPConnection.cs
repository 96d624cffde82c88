/*
 * Wraps one Oracle connection for the persistence layer. The constructors store credentials and a
 * command timeout, and the pool settings can be changed before Open. ConnectionString turns these
 * values into an Oracle connection string each time a connection object is created. Open builds
 * the connection, retries failed attempts, optionally switches the session's current schema, and
 * records the session identifier on the server session. CreateOracleCommand binds commands to the
 * current connection and applies the stored timeout. Close and Dispose release the connection,
 * after which most members throw ObjectDisposedException.
 */
using System;
using System.Data;

using Garvidor.Common.BaseEntities;

using Oracle.DataAccess.Client;

namespace Garvidor.Common.Persistence
{
	[Serializable()]
	public class OPConnection : IPersistenceConnection, IDisposable
	{
		private bool			m_disposed				= false;
		/// <summary>
		/// Stays Guid.Empty when the four-argument constructor is used, and that empty value is
		/// still sent as the client identifier in Open.
		/// </summary>
		private Guid			m_SessionID				= Guid.Empty;
		private OracleConnection	m_OracleConnection		= null;
		
		private string			m_DataSource			= null;
		private string			m_UserName				= null;
		private string			m_Password				= null;
		private int				m_CommandTimeout		= 0;
		
		private int				m_ConnectionLifeTime	= 0;
		/// <summary>
		/// These pool values are read by ConnectionString whenever Open creates a connection, so
		/// changes affect only connections built afterwards, including ones rebuilt during a retry.
		/// </summary>
		private int				m_ConnectionTimeout		= 5;
		private int				m_MaxPoolSize			= 100;
		private int				m_MinPoolSize			= 1;
		private	int				m_IncrementPoolSizeBy	= 1;
		private int				m_DecrementPoolSizeBy	= 1;
		private int				m_retryCount			= 3;
		private string			useAlternateSchema		= null;

		public OPConnection(string DataSource, string UserName, string Password, int commandTimeout)
		{
			m_DataSource		= DataSource;
			m_UserName			= UserName;
			m_Password			= Password;
			m_CommandTimeout	= commandTimeout;
			m_OracleConnection		= null;
		} 
		
		public OPConnection(string DataSource, string UserName, string Password, Guid SessionId, int commandTimeout)
		{
			m_DataSource		= DataSource;
			m_UserName			= UserName;
			m_Password			= Password;
			m_SessionID			= SessionId;
			m_CommandTimeout	= commandTimeout;
			m_OracleConnection		= null;
		}

		~OPConnection()
		{
			Dispose(false);
		}

		public OracleConnection OracleConnection
		{
			get
			{
				EnsureNotDisposed();
				return m_OracleConnection;
			}
		}

		public Guid SessionID
		{
			get
			{
				EnsureNotDisposed();
				return m_SessionID;
			}
		}

		public string UseAlternateSchema
		{
			get
			{
				return useAlternateSchema;
			}

			set
			{
				useAlternateSchema = value;
			}
		}

		public OracleCommand CreateOracleCommand(string cmdText)
		{
			// Binds to whatever connection is current; before Open this is null, so commands
			// should be created after Open.
			OracleCommand command = new OracleCommand(cmdText, m_OracleConnection);
			command.CommandTimeout = m_CommandTimeout;

			return command;
		}
		
		public void Open()
		{
			EnsureNotDisposed();

			Exception except = null;
			bool	createdConnection = false;

			m_OracleConnection = new OracleConnection(ConnectionString);
			// Each pass makes one attempt. With the default RetryCount of 3, a persistent failure
			// costs three attempts and three 100 ms pauses before the last error is thrown. With
			// RetryCount zero or below a single attempt is still made.
			for (int i= 0; i < Math.Max(RetryCount, 1); i++)
			{
				except = null;
				try
				{
					//Force the connection to be open.
					if ( !createdConnection )
					{
						m_OracleConnection.Open();
						createdConnection = true;
					}

					// With an alternate schema, client info is set through DBMS_APPLICATION_INFO
					// using the converted session ID, and the SetClientInfo procedure is skipped.
					if( useAlternateSchema != null )
					{
						using (OracleCommand cmd_alterses = CreateOracleCommand("ALTER SESSION SET CURRENT_SCHEMA=" + useAlternateSchema ))
						{
							cmd_alterses.ExecuteNonQuery();
						}
						
						string ssetclientinfo = 
							string.Format("begin DBMS_APPLICATION_INFO.set_client_info ('{0}'); end;", DataConversions.ConvertGuidToOracleRaw(m_SessionID));
						using( OracleCommand sp_cmd = CreateOracleCommand(ssetclientinfo))
						{
							sp_cmd.ExecuteNonQuery();
						}
						break;
					}

					// Without an alternate schema, the session ID goes to the SetClientInfo stored
					// procedure as a raw byte array.
					using (OracleCommand cmd_setclientinfo = CreateOracleCommand("SetClientInfo"))
					{
						cmd_setclientinfo.CommandType = CommandType.StoredProcedure;
						cmd_setclientinfo.Parameters.Add("INSESSIONID", m_SessionID.ToByteArray());
						cmd_setclientinfo.ExecuteNonQuery();
					}
				}
				catch (Exception e)
				{
					except = e;
					AxTrace.TraceWarning(string.Format("Error on DB Connection Attempt {0} : {1}", i.ToString(), except.ToString()));

					System.Threading.Thread.Sleep(100);
					// If the open succeeded but a later command failed, the connection is
					// discarded and rebuilt, so the next attempt starts on a fresh session. If the
					// open itself failed, the same unopened object is tried again.
					if (createdConnection )
					{
						m_OracleConnection.Dispose();
						m_OracleConnection = new OracleConnection(ConnectionString);
						createdConnection = false;
					}
					continue;
				}

				break;
			}

			// Only the last attempt's error is wrapped; earlier ones appear only in the trace
			// warnings.
			if (except != null)
			{
				throw new DBEntityException("Opening Connection", except);
			}
		}

		public int ConnectionLifetime 
		{
			get
			{
				EnsureNotDisposed();
				return m_ConnectionLifeTime;
			}
			set
			{
				EnsureNotDisposed();
				m_ConnectionLifeTime = value;
			}
		}
		
		public int ConnectionTimeout 
		{
			get
			{
				EnsureNotDisposed();
				return m_ConnectionTimeout;
			}
			set
			{
				EnsureNotDisposed();
				m_ConnectionTimeout = value;
			}
		}

		public int DecrementPoolSizeBy 
		{
			get
			{
				EnsureNotDisposed();
				return m_DecrementPoolSizeBy;
			}
			set
			{
				EnsureNotDisposed();
				m_DecrementPoolSizeBy = value;
			}
		}

		public int IncrementPoolSizeBy 
		{
			get
			{
				EnsureNotDisposed();
				return m_IncrementPoolSizeBy;
			}
			set
			{
				EnsureNotDisposed();
				m_IncrementPoolSizeBy = value;
			}
		}

		public int MaxPoolSize 
		{
			get
			{
				EnsureNotDisposed();
				return m_MaxPoolSize;
			}
			set
			{
				EnsureNotDisposed();
				m_MaxPoolSize = value;
			}
		}

		public int MinPoolSize 
		{
			get
			{
				EnsureNotDisposed();
				return m_MinPoolSize;
			}
			set
			{
				EnsureNotDisposed();
				m_MinPoolSize = value;
			}
		}

		/// <summary>
		/// This retry count property determines the number of retry attempts that are made to Open() the database connection.
		/// The default is 3 and it may not exceed 25.
		/// </summary>
		public int RetryCount 
		{
			get
			{				
				return m_retryCount;
			}
			set
			{
				// Only the upper bound is checked; zero or negative values are accepted.
				if (value > 25) 
				{
					throw new ArgumentOutOfRangeException("RetryCount", "The number of retry attempts trying to establish an Oracle connection may not exceed 25.");
				}

				m_retryCount = value;
			}
		}

		public ConnectionState State
		{
			get
			{
				// Before Open, Closed is reported instead of throwing.
				if (m_OracleConnection == null)
				{
					return ConnectionState.Closed;
				}
				else
				{
					return m_OracleConnection.State;
				}
			}
		}

		public void Close()
		{
			Dispose();
		}

		public string ConnectionString
		{
			get
			{
				EnsureNotDisposed();

				// Checked on every read, so Open fails here before any attempt if a credential is
				// null.
				if (m_UserName == null || m_DataSource == null || m_Password == null)
					throw new DBEntityException("UserName/Password/DataSource is NULL");

				try
				{
					//Credentials
					return  string.Format(
						@"User ID={0};Data Source={1};password={2};Connection Lifetime={3};Connection Timeout={4};Min Pool Size={5};Max Pool Size={6};Incr Pool Size={7};Decr Pool Size={8}",
						m_UserName,
						m_DataSource,
						m_Password,
						m_ConnectionLifeTime, 
						m_ConnectionTimeout, 
						m_MinPoolSize,
						m_MaxPoolSize,
						m_IncrementPoolSizeBy,
						m_DecrementPoolSizeBy); 

				}
				catch (Exception e)
				{
					throw new DBEntityException("Reading RegistrySettings", e);
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the connection at most once. From the finalizer (disposing false) the managed
		/// connection is not touched. The flag is set either way, so later calls do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				if (disposing)
				{
					if (m_OracleConnection != null)
					{
						m_OracleConnection.Dispose();
					}
				}
			}
			m_disposed = true;
		}
		private void EnsureNotDisposed()
		{
			if(m_disposed)
			{
				throw new ObjectDisposedException("OPConnection");
			}
		}
		/// <summary>
		/// Returns a new OPTransaction without passing this connection to it.
		/// </summary>
		public IPersistenceTransaction BeginTransaction()
		{
			return new OPTransaction();
		}
	}
}
