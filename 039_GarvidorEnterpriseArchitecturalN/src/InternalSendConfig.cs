/*
 * Decides whether a send may run as an internal copy instead of going through another route. The
 * sending user's company must have an AeeCompanyOptions row whose UseInternalSend is set and true.
 * Each options row reached from the assessment's destination terminals must also allow it. An
 * assessment with no destinations passes on the sender check alone. The destination check builds
 * one query that goes from the options through company and terminal to the master terminal ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Database;
using Garvidor.Persistence.OraclePersistence.Expressions;
using Garvidor.Persistence.OraclePersistence.Queries;

namespace Garvidor.Enterprise.Architectural.Networking
{
	/// <summary>
	/// Summary description for InternalSendConfig.
	/// </summary>
	public class InternalSendConfig 
	{
		public static bool IsEnabled(
			AeeBusRole sendingUser, 
			Assessment assessmentBeingSent, 
			IPersistence persistence)
		{
			if (sendingUser == null)
				throw new ArgumentNullException("sendingUser");
			if (assessmentBeingSent == null)
				throw new ArgumentNullException("assessmentBeingSent");
			if (persistence == null)
				throw new ArgumentNullException("persistence");

			// The short-circuit matters: RecieversConfigured runs only when there is at least one
			// destination, and BuildDestinationCompanyOptionsQuery needs that.
			return SenderConfigured(sendingUser, persistence)
				&& (assessmentBeingSent.NetworkDestination.Count == 0 || RecieversConfigured(assessmentBeingSent, persistence));
		}

		private static bool SenderConfigured(
			AeeBusRole sendingUser,
			IPersistence persistence)
		{
			// Loads the options by the company associated with the sending user.
			EntityList list = persistence.LoadEntity(
					"COMPANY_FK = :OBID",
					"",
					typeof(AeeCompanyOptions),
					new string[] {":OBID"},
					new object[] {sendingUser.Associated["Company"].AssociationKey.OBID}
				);		
			
			if (list != null && list.Count > 0)
			{
				AeeCompanyOptions option = list[0] as AeeCompanyOptions;
				// A null UseInternalSend counts as disabled, and a warning is traced.
				if (option != null && option.Attributes["UseInternalSend"].State != EntityAttribute.AttributeState.Null)
				{
					return option.UseInternalSend;					
				}
				else
				{
					Garvidor.Common.AxTrace.TraceWarning(string.Format("AeeCompanyOptions OR AeeCompanyOptions.UseInternalSend for Company: {0} is null"
						, sendingUser.Associated["Company"].AssociationKey.OBID));
					return false;
				}
			}
			else
			{
				// sanity check - assessor should have at least one AeeCompanyOptions
				throw new SendServiceException(string.Format(
					"Unable to load AeeCompanyOptions for Company: {0}"
					,sendingUser.Associated["Company"].AssociationKey.OBID));
			}
		}

		private static bool RecieversConfigured(
			Assessment assessmentBeingSent, 
			IPersistence persistence)
		{
			EntityQuery query = BuildDestinationCompanyOptionsQuery(assessmentBeingSent);

			EntityList destinationList = query.Execute(persistence);

			// at least one of the destinations is not configured to allow internal sends - all the destinations
			// must be configured for internal sending.
			foreach (AeeCompanyOptions options in destinationList)
			{
				// A null flag rejects the send the same way as false. If the query finds no
				// options rows, the loop does not run and the method returns true.
				if (options.Attributes["UseInternalSend"].State == EntityAttribute.AttributeState.Null 
					|| options.UseInternalSend == false)
				{
					return false;
				}
			}

			return true;
		}

		private static EntityQuery BuildDestinationCompanyOptionsQuery(Assessment assessmentBeingSent)
		{
			StringBuilder whereBuilder = new StringBuilder();
			// Builds one bind parameter per destination. For two destinations the list becomes
			// ":tid0, :tid1, ". The Remove below trims the trailing ", ", so at least one
			// destination is needed.
			string[] parmnames = new string[assessmentBeingSent.NetworkDestination.Count];
			object[] parms = new object[assessmentBeingSent.NetworkDestination.Count];
			for(int i = 0 ; i < assessmentBeingSent.NetworkDestination.Count ; i++)
			{
				string parmName = string.Format(":tid{0}", i);
				whereBuilder.Append(parmName);
				whereBuilder.Append(", ");

				parmnames[i] = parmName;
				parms[i] = assessmentBeingSent.NetworkDestination[i].ToLocation;
			}
			whereBuilder.Remove(whereBuilder.Length - 2, 2);

			EntityQuery query = new EntityQuery(typeof(AeeCompanyOptions));
			// The association chain is options → Company (C) → TerminalId (T) → MasterTerminalId
			// (MT). Destinations are matched against the master terminal's ID.
			query.AddAssociation(new QueryAssociation(typeof(AeeCompanyOptions), null, "Company", "C"));
			query.AddAssociation(new QueryAssociation(typeof(AeeBusRole), "C", "TerminalId", "T"));
			query.AddAssociation(new QueryAssociation(typeof(TerminalId), "T", "MasterTerminalId", "MT"));
			query.Where = string.Format("MT.TerminalID IN ({0})", whereBuilder);
			query.Parameters = parmnames;
			query.ParameterValues = parms;
			
			return query;
		}


	}
}
