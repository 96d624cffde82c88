using System;
using Garvidor.Architectural.EventLogging;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Common.Services.EventLogging.Entities;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Architectural.Networking.Properties;
using Garvidor.Persistence.OraclePersistence.Queries;
using Garvidor.Persistence.OraclePersistence.Expressions;

namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for SendService.
	/// </summary>
	public class SendService 
	{
		public SendService()
		{
		}

		/// <summary>
		/// A data-service session of the company that the terminal belongs to, or Guid.Empty when none can be made.
		/// </summary>
		public static Guid GetSessionIdForTerminalId(string terminalId)
		{
			Guid sessionId;
			LogonData logonResult;
			if (Garvidor.Enterprise.Business.UserServices.CreateDataServiceSession(terminalId, out sessionId, out logonResult) != Garvidor.Enterprise.Common.ReturnCode.Successful)
				return Guid.Empty;
			return sessionId;
		}
	}
}
