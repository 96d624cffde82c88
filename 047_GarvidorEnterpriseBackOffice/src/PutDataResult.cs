namespace Garvidor.Enterprise.BackOffice
{
	public struct PutDataResult
	{
		///<summary> The error code returned by the method.</summary>
		public int ErrorCode;
		///<summary> The error message returned by the method (to be logged for support purposes)</summary>
		public string ErrorMessage;
		///<summary> Any additional data that the message caller needs to process the message.</summary>
		public string AdditionalData;
	}
}
