/*
 * Chooses how an assessment is sent by checking rules in a fixed order. Audit2 applies only for
 * user-interface sends where any destination terminal has auditing not disabled. TTS applies when
 * the damage estimate's model is an ATModel. Internal applies when InternalSendConfig allows it.
 * Hub is the fallback. All database lookups use the persistence passed to the constructor.
 */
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
	// this class is responsible for determining what the "correct" send strategy is, 
	// and returning our SendStrategy enumeration to our SendService
	public class SendDispatcher
	{
		private readonly IPersistence _persistence;

		public SendDispatcher(IPersistence persistenceToUse)
		{
			_persistence = persistenceToUse;
		}

		public SendStrategy Dispatch(DispatchingAgent agent, Assessment assessment, AeeBusRole sendingUser)
		{
			if (assessment == null)
				throw new ArgumentNullException("assessment");
			if (sendingUser == null)
				throw new ArgumentNullException("sendingUser");
			// Only User bus roles are accepted. Other role types are rejected before any rule is
			// checked.
			if (sendingUser.AeeBusRoleType != AeeBusRoleTypeEnum.User)
				throw new ArgumentException("The sendingUser parameter must be a User AeeBusRole", "sendingUser");
			
			// The order decides ties. An audited UI send becomes Audit2 even if it would also
			// qualify as TTS or Internal.
			if (agent == DispatchingAgent.UserInterface && IsJobBeingSentToAudit(assessment))
				return SendStrategy.Audit2;
			else if (IsJobCyriTor(assessment))
				return SendStrategy.TTS;
			else if (InternalSendConfig.IsEnabled(sendingUser, assessment, _persistence))
				return SendStrategy.Internal;
			else 
				return SendStrategy.Hub;
		}

		private bool IsJobBeingSentToAudit(Assessment assessment)
		{
			bool retVal = false; 
			
			//check the "To" list
			string recipientList	= GetRecipientString(assessment);
			if (recipientList != null && recipientList != "")
			{
				// The destination list is inlined into the filter text and lowercased.
				EntityList list			= _persistence.LoadEntity("terminalid in (" + recipientList.ToLower() + ")",
					"",typeof(MasterList_TerminalId),null,null);
				if (list != null) 
				{
					foreach (MasterList_TerminalId masterID in list)
					{
						// The loop stops at the first terminal whose audit entry exists and is not
						// Disabled, so one audited destination is enough.
						retVal = 
							masterID.Associated["AuditEntry_TerminalID"] != null && 
							masterID.AuditEntry_TerminalID != null && 
							masterID.AuditEntry_TerminalID.AuditMode != AuditModeEnum.Disabled; 
						if (retVal)
						{
							break;
						}
					}
				}
			}
			return retVal;
		}

		private   bool IsJobCyriTor (Assessment assessment)
		{
			bool retVal = false; 

			try
			{
				// A missing damage estimate or model means the job is not TTS.
				if (assessment.DamageEstimate != null && assessment.DamageEstimate.Model != null)
					retVal = (assessment.DamageEstimate.Model is ATModel);
			}
			catch (Exception ex)
			{
				throw new SendServiceException(ex);
			}

			return retVal;
		}


		private string GetRecipientString (Assessment assessment)
		{
			string retVal = null;
			
			try
			{
				if (assessment.NetworkDestination != null) 
				{
					foreach (NetworkDestination nd in assessment.NetworkDestination)
					{
						if (nd.ToLocation != null)
						{
							// On the first value, retVal is null and appending null adds nothing.
							// Later values get a comma first. For destinations A and O'B the
							// result is 'A','O''B'.
							retVal	+=  retVal == null ? null : ",";
							// Single quotes inside a location are doubled so the value stays one
							// quoted literal in the IN list.
							retVal += "'" + nd.ToLocation.Replace("'", "''") + "'";
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new SendServiceException(ex);
			}

			// Returns null when no destination has a ToLocation, which IsJobBeingSentToAudit
			// treats as not audited.
			return retVal;
		}

	}
}
