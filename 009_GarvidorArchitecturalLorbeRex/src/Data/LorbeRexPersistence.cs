/*
 * Oracle persistence that takes its data source, user name and password from the provider
 * ConfigurationFactory.LoadConfigurationProvider returns for RegistryConfiguration. It carries
 * company and user ids next to the base session id. EnsureCredentialsAreValid checks all three ids
 * through DataValidator on a separate instance and throws one LorbeRexException listing each
 * invalid id.
 */
using System;
using System.Collections.Generic;
using Garvidor.Common.Persistence;
using Garvidor.Common.BaseEntities;
using Garvidor.Architectural.LorbeRex.Configuration;

namespace Garvidor.Architectural.LorbeRex.Data
{
	/// <summary>
	/// Wrapper for the persistence layer.  It will be used by all AB processors.
	/// The purpose is to allow AB modules to use criteria and entities from
	/// one spot without duplication.
	/// </summary>

	public class LorbeRexPersistence : OraclePersistence
	{
		private Guid m_companyId;
		private Guid m_userId;

		public LorbeRexPersistence() : base()
		{
			Garvidor.Architectural.LorbeRex.Configuration.IConfigurationProvider configProvider = 
				Configuration.ConfigurationFactory.LoadConfigurationProvider(typeof(RegistryConfiguration));
			this.DataSource = configProvider.DatabaseName;
			this.UserName	= configProvider.DatabaseLogin;
			this.Password	= configProvider.DatabasePassword;
		}	
	
		/// <summary>
		/// Chains to the parameterless constructor first, so connection settings are in place
		/// before the ids are assigned.
		/// </summary>
		public LorbeRexPersistence(Guid sessionId, Guid companyId, Guid userId) : this()
		{
			base.SessionID	= sessionId;
			this.CompanyId		= companyId;
			this.UserId		= userId;
		}

		public Guid CompanyId
		{
			get { return m_companyId; }
			set { m_companyId = value; }
		}

		public Guid UserId
		{
			get { return m_userId; }
			set { m_userId = value; }
		}

		public void EnsureCredentialsAreValid()
		{
			List<string> invalidTokens = new List<string>(3);

			// A fresh instance, disposed at the end of the block, runs the lookups.
			using (LorbeRexPersistence persistence = new LorbeRexPersistence())
			{
				if (!DataValidator.IsSessionValid(persistence, this.SessionID))
					invalidTokens.Add(string.Format("Invalid session id. {0}.", this.SessionID.ToString()));

				if (!DataValidator.IsCompanyValid(persistence, this.CompanyId))
					invalidTokens.Add(string.Format("Invalid company id. {0}.", this.CompanyId.ToString()));

				if (!DataValidator.IsUserValid(persistence, this.UserId))
					invalidTokens.Add(string.Format("Invalid user id. {0}. ", this.UserId.ToString()));
			}

			// Failures are collected first, so one exception joins all their messages with ' ; '.
			if (invalidTokens.Count > 0)
				throw new LorbeRexException(string.Join(" ; ", invalidTokens.ToArray()) );
		}
	}
}
