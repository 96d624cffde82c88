using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Entities;
using Garvidor.Architectural.LorbeRex.Entities;

namespace Garvidor.Architectural.LorbeRex.Data
{
	internal static partial class DataValidator
	{
		/// <summary>
		/// Logs the back office user on (UserServices back-office logon) and finds the LorbeRex company
		/// definition named by the company code.
		/// </summary>
		internal static bool AuthenticateUser(LorbeRexPersistence persistence, string companyCode, string username, string password, out Guid sessionId, out Guid companyId, out Guid userId)
		{
			sessionId = Guid.Empty;
			companyId = Guid.Empty;
			userId = Guid.Empty;

			LogonData logonData;
			if (UserServices.Logon_BackOffice(username, password, null, "LorbeRex", ref sessionId, out logonData) != ReturnCode.OK)
				return false;

			EntityList results = persistence.Search(
				"UPPER(Description) = :CompanyCode",
				null,
				typeof (CompanyDefinition),
				new string[] { "CompanyCode" },
				new object[] { (companyCode ?? string.Empty).ToUpper() },
				0);

			if ((results == null) || (results.Count == 0))
				return false;

			companyId = ((CompanyDefinition) results[0]).OBID;
			userId = logonData.AeeBusRole.OBID;

			return true;
		}
	}
}
