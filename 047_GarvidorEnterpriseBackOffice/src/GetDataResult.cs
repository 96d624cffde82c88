namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Return information from the Lorberex.GetData call.
	/// </summary>
	public struct GetDataResult
	{
		///<summary> The error code returned by the method.</summary>
		public int ErrorCode;
		///<summary> The error message returned by the method (to be logged for support purposes)</summary>
		public string ErrorMessage;
		///<summary> The position of the message that has been returned in the message queue.</summary>
		public int MessageId;
		///<summary> The type of message that has been returned.</summary>
		public string MessageTypeIdentifier;
		///<summary> The number of messages in the message queue.</summary>
		public int QueueDepth;
		///<summary> The message envelope contents</summary>
		public string MessageEnvelope;
		///<summary> Any additional data that the message caller needs to process the message.</summary>
		public string AdditionalInfo;
	}
}
