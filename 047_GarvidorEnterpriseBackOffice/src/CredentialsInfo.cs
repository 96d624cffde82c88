namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Used to store the credentials used to access an MQSeries queue
	/// </summary>
	public struct CredentialsInfo
	{
		///<summary> The user's company code </summary>
		public string CompanyCode;
		///<summary> The user's identity code </summary>
		public string UserId;
		///<summary> The user's password </summary>
		public string Password;
	}
}
