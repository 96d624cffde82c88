using System;

using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.BackOffice
{
	public interface ILorbeRexPutDataService
	{
		/// <summary>
		/// Method to send data into the system
		/// </summary>
		/// <param name="SessionID">Session identifier. Normally the ID of the session for the user exporting the 
		/// data. It may be the case that a call needs to be made to some of the services without a user ID.</param>
		/// <param name="sServerName">Server name. This is used to allow a very general target to refer to the queue</param>
		/// <param name="Credentials">These credentials are used to connect to the MQSeries queue</param>
		/// <param name="MessageTypeIdentifier">String used to identify the message type. This is used to 
		/// determine how LorbeRex will handle the message internally, and should be an 
		/// expanded, full-length name.</param>
		/// <param name="MessageEnvelope">XML serialised message envelope</param>
		/// <param name="Persistence">Persistence object that can be used to execute queries or load entities 
		/// if necessary.</param>
		/// <returns>Code and message returned from running this method.</returns>
		PutDataResult PutData(Guid SessionID,
							string sServerName,
							CredentialsInfo Credentials,
							string MessageTypeIdentifier,
							string MessageEnvelope,
							OraclePersistence Persistence);
	}
}
