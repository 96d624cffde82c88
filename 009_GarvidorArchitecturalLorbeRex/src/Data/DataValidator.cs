/*
 * Hands out per-company sequence numbers and checks credentials, data types and system names
 * against the database. GetNextSequenceNumber reads the company's CompanyConfiguration row on its
 * own connection under a static lock. It returns the stored number and saves the incremented one.
 * ValidateCredentials runs AuthenticateUser first and only then ValidateTypes, which checks the
 * data type before the system name. Name lookups compare upper-cased values, and the validation
 * methods wrap any exception in a LorbeRexException.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using Garvidor.Architectural.LorbeRex.Configuration;
using Garvidor.Architectural.LorbeRex.Data;
using Garvidor.Architectural.LorbeRex.Entities;

namespace Garvidor.Architectural.LorbeRex.Data
{
	public static class DataUtils
	{
		/// <summary>
		/// Static, so it serialises the read, increment and save across all threads of this
		/// process.
		/// </summary>
		private static readonly object sequenceLock = new object();

		/// <summary>
		/// Example: a stored 41 is returned while 42 is saved. Throws LorbeRexException when no
		/// CompanyConfiguration row matches companyId.
		/// </summary>
		public static int GetNextSequenceNumber(Guid companyId)
		{
			// Every path either overwrites this or throws, so -1 is never returned.
			int result = -1;

			// The lock spans the whole using block, so no other caller can read the same number
			// before this save completes.
			lock (sequenceLock)
			using (LorbeRexPersistence persistence = new LorbeRexPersistence())
			{
				persistence.OpenConnection();

				EntityList workList = persistence.Search(
					"COMPANYDEFINITION_FK = :COMPANYDEF_FK",
					null, typeof(CompanyConfiguration),
					new string[] { "COMPANYDEF_FK" },		// binding parameter name
					new object[] { companyId.ToByteArray() },  // company id in binary
					0);

				if (workList.Count > 0)
				{
					CompanyConfiguration cmpConfig = workList[0] as CompanyConfiguration;

					// Post-increment: result gets the old value and the entity carries the new one
					// into SaveEntity.
					result = cmpConfig.SequenceNumber++;

					persistence.SaveEntity(cmpConfig);
				}
				else
				{
					throw new LorbeRexException(string.Format("Unknown company id {0}", companyId.ToString()));
				}
			}

			return result;
		}
	}
}

namespace Garvidor.Architectural.LorbeRex.Data
{
	internal static partial class DataValidator
	{
		/// <summary>
		/// True only when AuthenticateUser succeeds and both the data type and system name exist.
		/// Failed authentication skips the type checks; the out Guids start as Guid.Empty and keep
		/// whatever AuthenticateUser set.
		/// </summary>
		internal static bool ValidateCredentials( LorbeRexPersistence persistence, string companyCode, string username, string password, string systemName, string dataType, out Guid sessionId, out Guid companyId, out Guid userId, out string errorMessage)
		{
			errorMessage = string.Empty;

			bool auth = true;

			sessionId = Guid.Empty;
			companyId = Guid.Empty;
			userId = Guid.Empty;

			try
			{
				// auth is still true here, so this comparison yields AuthenticateUser's own
				// result.
				auth = (auth == AuthenticateUser(persistence, companyCode, username, password, out sessionId, out companyId, out userId));

				if (!auth)
				{
					errorMessage = "Authentication failed, invalid credentials.";
				}
				else
				{
					auth = ValidateTypes(persistence, systemName, dataType, out errorMessage);
				}
			}
			catch(Exception ex)
			{
				// This also catches LorbeRexExceptions from the checks, which then arrive as
				// InnerException under this message.
				throw new LorbeRexException("Unexpected error validating credentials.", ex);
			}


			return auth;
		}

		/// <summary>
		/// An unknown data type stops before the system name is looked up, so errorMessage names at
		/// most one problem.
		/// </summary>
		internal static bool ValidateTypes(LorbeRexPersistence persistence, string systemName, string dataType, out string errorMessage)
		{
			errorMessage = string.Empty;

			bool valid = true;

			try
			{
				if (! IsDataTypeValid(persistence, dataType))
				{
					valid = false;
					errorMessage = string.Format("Invalid data type {0}.", dataType);
				}
				else if (! IsSystemNameValid(persistence, systemName))
				{
					valid = false;
					errorMessage = string.Format("Invalid system name {0}.", systemName);
				}
			}
			catch(Exception ex)
			{
				throw new LorbeRexException("Unexpected error validating system and data types.", ex);
			}

			return valid;
		}

		internal static bool IsDataTypeValid(LorbeRexPersistence persistence, string dataType)
		{
			DataTypeDefinition dataTypeDef;
			return IsDataTypeValid(persistence, dataType, out dataTypeDef);
		}

		/// <summary>
		/// Returns the first case-insensitive match in definition, or null if none. The
		/// associations load the XSLT definition and the chain DataTypeDefQueueDef,
		/// QueueDefinition, QueueProviderType along with it.
		/// </summary>
		internal static bool IsDataTypeValid(LorbeRexPersistence persistence, string dataType, out DataTypeDefinition definition)
		{
			bool result = false;

			definition = null;

			try
			{
				// Column and argument are both upper-cased, so 'abc' and 'ABC' match the same row;
				// a null dataType throws here and is wrapped below.
				EntityQuery query = new EntityQuery(
					typeof (DataTypeDefinition),
					"UPPER(DataType) = :DataType",
					new string[] { "DataType" },
					new object[] { dataType.ToUpper() }
					);

				// outer join
				query.AddAssociation( new QueryAssociation(typeof (DataTypeDefinition), null, "XslTransformDefinition", "XSLT") );
				query.AddAssociation( new QueryAssociation(typeof (DataTypeDefinition), null, "DataTypeDefQueueDef", "DTDQD") );
				query.AddAssociation( new QueryAssociation(typeof (DataTypeDefQueueDef), "DTDQD", "QueueDefinition", "QUEDEF") );
				query.AddAssociation( new QueryAssociation(typeof (QueueDefinition), "QUEDEF", "QueueProviderType", "QUEPRV") );

				EntityList results = persistence.ExecuteQuery(query);

				result = ((results != null) && (results.Count > 0));

				if (result)
					definition = results[0] as DataTypeDefinition;
			}
			catch(Exception ex)
			{
				throw new LorbeRexException("Error validating data type.", ex);
			}

			return result;
		}

		internal static bool IsSystemNameValid(LorbeRexPersistence persistence, string systemName)
		{
			SystemDefinition definition;
			return IsSystemNameValid(persistence, systemName, out definition);
		}

		/// <summary>
		/// Same pattern as IsDataTypeValid, through a plain Search without associations.
		/// </summary>
		internal static bool IsSystemNameValid(LorbeRexPersistence persistence, string systemName, out SystemDefinition definition)
		{
			bool result = false;

			definition = null;

			try
			{
				EntityList results = persistence.Search(
					"UPPER(SystemName) = :SystemName",
					null, 
					typeof (SystemDefinition),
					new string[] { "SystemName" },
					new object[] { systemName.ToUpper() }, 
					0);

				result = ((results != null) && (results.Count > 0));

				if (result)
					definition = results[0] as SystemDefinition;
			}
			catch(Exception ex)
			{
				throw new LorbeRexException("Error validating system name.", ex);
			}

			return result;
		}

		internal static bool IsSessionValid(LorbeRexPersistence persistence, Guid sessionId)
		{
			return true;
		}

		internal static bool IsUserValid(LorbeRexPersistence persistence, Guid userId)
		{
			return true;
		}

		internal static bool IsCompanyValid(LorbeRexPersistence persistence, Guid companyId)
		{
			return true;
		}
	}
}
