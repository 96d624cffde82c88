using System;
using Garvidor.Common;
using Garvidor.Common.Persistence;
using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.Architectural
{
	public partial class DataRepository
	{
		/// <summary>
		/// Creates a session for the terminal's company, under which a receive thread stores the
		/// terminal's messages; closes the caller's connection afterwards, as the other receive calls do.
		/// </summary>
		public static Guid GetSessionIdForTerminalId(string terminalId, OraclePersistence persistence)
		{
			OracleCommand cmd = persistence.OpenConnection().CreateOracleCommand("AEE_DREP.GetSessionIdForTerminalId");

			try
			{
				cmd.CommandType = System.Data.CommandType.StoredProcedure;

				OracleParameter inTerminalId = cmd.Parameters.Add(new OracleParameter("inTerminalId", OracleDbType.Varchar2));
				inTerminalId.Value = terminalId;

				OracleParameter outSessionId = cmd.Parameters.Add(new OracleParameter("outSessionId", OracleDbType.Varchar2, 32));
				outSessionId.Direction = System.Data.ParameterDirection.Output;

				cmd.ExecuteNonQuery();

				return DataConversions.ConvertOracleRawToGuid(outSessionId.Value.ToString());
			}
			catch (Exception err)
			{
				throw new DataRepositoryException(err);
			}
			finally
			{
				persistence.CloseConnection();
			}
		}
	}
}
