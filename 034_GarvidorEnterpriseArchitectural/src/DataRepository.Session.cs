using System;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Architectural
{
	public partial class DataRepository
	{
		/// <summary>
		/// Creates the data-service session of the company that owns the terminal, for the data
		/// a receive thread stores under that terminal.
		/// </summary>
		public static Guid GetSessionIdForTerminalId(string terminalId, OraclePersistence persistence)
		{
			Guid sessionId;
			LogonData logonData;
			UserServices.CreateDataServiceSession(terminalId, out sessionId, out logonData);

			if (sessionId == Guid.Empty)
				throw new DataRepositoryException(string.Format("No data-service session for terminal {0}.", terminalId));

			return sessionId;
		}
	}
}
