using System;
using System.Configuration;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

using Oracle.DataAccess.Client;

namespace Garvidor.Enterprise.Database.CaseInfoAePersistence
{
	public class CaseInfoAePersistence : OraclePersistence
	{
		private const string m_constrName = "CaseInfoAePersistence";

		public CaseInfoAePersistence(Guid SessionId)
		{
			SetupOraclePersistence(SessionId);
		}

		public CaseInfoAePersistence()
		{
			SetupOraclePersistence(Guid.Empty);
		}

		private void SetupOraclePersistence(Guid SessionId)
		{
			try
			{
				this.UserName = ConfigurationManager.AppSettings["dbCaseInfoUserName"];
				this.Password = ConfigurationManager.AppSettings["dbCaseInfoPassword"];
				this.DataSource = ConfigurationManager.AppSettings["dbCaseInfoDataSource"];
			}
			catch
			{
				ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[m_constrName];
				if (null == settings)
				{
					throw new InvalidOperationException(
						String.Format("The current App.Config or Web.Config file does not contain a {0} connection string setting.",
						m_constrName));
				}
				this.ConnectionString = settings.ConnectionString;
				this.DSLPackageName = "CASEINFO_NET";
			}

			if (SessionId != Guid.Empty) SessionID = SessionId;
			else SessionID = Guid.NewGuid();
		}

		/// <summary>
		/// Returns a new CaseInfoAePersistence instance for the specified company. Created sessions are temporary and should not be saved.
		/// </summary>
		/// <param name="existingPersistence">A persistence object containing an active DB connection.</param>
		/// <param name="company">Company OBID</param>
		public static CaseInfoAePersistence ForCompany(CaseInfoAePersistence existingPersistence, Guid company)
		{
			return ForCompany((OraclePersistence)existingPersistence, company);
		}

		/// <summary>
		/// Returns a new CaseInfoAePersistence instance for the specified company. Created sessions are temporary and should not be saved.
		/// </summary>
		/// <param name="existingPersistence">A persistence object containing an active DB connection.</param>
		/// <param name="company">Company OBID</param>
		public static CaseInfoAePersistence ForCompany(OraclePersistence existingPersistence, Guid company)
		{
			EntityQuery eq =
				new EntityQuery(typeof(AeeSessionHistory),
				"AEEBUSROLE_FK=:company AND ROWNUM=1",
				new String[] { "company" },
				new object[] { company });

			Guid sessionId;
			EntityList el = existingPersistence.ExecuteQuery(eq);
			if (el.Count != 0)
			{
				sessionId = el[0].OBID;
			}
			else
			{
				using (CaseInfoAePersistence pers = new CaseInfoAePersistence())
				{
					AeeSessionHistory session = new AeeSessionHistory();
					session.Associated["AeeBusRole"].AssociationKey = new OID(company, true);
					session.Associated["Company"].AssociationKey = new OID(company, true);
					session.ClientInformation = "Auto-generated session for company access";
					session.StartTime = DateTime.UtcNow;

					pers.SaveEntity(session);
					sessionId = session.OBID;
				}
			}

			return new CaseInfoAePersistence(sessionId);
		}

		/// <summary>
		/// Returns a new CaseInfoAePersistence instance for global searches. Created sessions are temporary and should not be saved.
		/// </summary>
		/// <returns>Returns an instance of CaseInfoAePersistence.</returns>
		public static CaseInfoAePersistence ForGlobal()
		{
			CaseInfoAePersistence pers;
			using (CaseInfoAePersistence tmp = new CaseInfoAePersistence())
			{
				pers = CaseInfoAePersistence.ForCompany(tmp, Guid.Empty);
			}
			return pers;
		}

		public OracleTransaction CurrenOracleTransaction
		{
			get
			{
				if (this.IsInTransaction()) { return this.CurrentTransaction.Transaction; }
				else return null;
			}
		}
	}
}
