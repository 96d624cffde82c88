using System;

using System.Xml.Serialization;

using Garvidor.Common;
using Garvidor.Enterprise;
using Garvidor.Enterprise.Architectural;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Interface that must be implemented by any API intending to be called by Lorberex
	/// because of a MQ message being received using a GetData call.
	/// </summary>
	public interface ILorbeRexService
	{
		/// <summary>
		/// Called by Lorberex to process a message
		/// </summary>
		/// <param name="sessionId">Session identifier. Normally the ID of the session for the user exporting the 
		/// data. It may be the case that a call needs to be made to some of the services without a user ID.</param>
		/// <param name="messageTypeIdentifier">String used to identify the message type. This is used to 
		/// determine how LorbeRex will handle the message internally, and should be an 
		/// expanded, full-length name.</param>
		/// <param name="messageHeader">Header of the message received from MQ.</param>
		/// <param name="messageBody">Body of the message received from MQ.</param>
		/// <param name="messageAckId">The Id number for the message Acknowledgement.</param>
		/// <param name="aePersistence">The oracle persistence object for accessing Lorberex tables etc.  
		/// Should not be used for anyone else.  Is owned by Lorberex and should not be closed by the caller.  
		/// Should not be stored as this is destroyed after method call and is not valid - will be needed if REUSEABLE is tested to TRUE.</param>
		/// <returns>Output structure from processing the message.</returns>
		GetDataResult GetData(Guid sessionId, string messageTypeIdentifier, string messageHeader, 
			string messageBody, int messageAckId, OraclePersistence aePersistence);
	}
}
