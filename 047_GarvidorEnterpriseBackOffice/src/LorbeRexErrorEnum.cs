namespace Garvidor.Enterprise.BackOffice
{
	/// <summary>
	/// Contains all the possible error codes that calling a method in LorbeRex can
	/// return.
	/// </summary>
	public enum LorbeRexErrorEnum
	{
		///	<summary>Error calling MQConnection.UpdateLorbeRexLog.</summary>
		UpdatingLorbeRexLog,
		///	<summary>Error calling MQConnection.PutToMQ.</summary>
		PuttingToMQ,
		///	<summary>Error calling ILorbeRexReceiveDataService.PutData.</summary>
		PutData,
		///	<summary>Error calling XMLDataExporter.GetExportDetails.</summary>
		GettingExportDetails,
		///	<summary>Error calling ServiceExecutionManager.ExecuteReceiveHandler.</summary>
		ExecutingSynchronousService, 		
		///	<summary>Error calling ValidationHelper.ValidateXmlAgainstSchema.</summary>
		ValidatingMessageEnvelope
	}
}
