/*
 * Outcome codes a calculation can report: success, or session, engine, input, security, server or
 * authorisation failures.
 */
namespace Garvidor.Enterprise.Business
{
	public enum CalculationReturn
	{
		OK,
		InvalidSessionID,
		InvalidCalculationEngine,
		CalculationException,
		InvalidModelSelection,
		InvalidInputData,
		LanteTroSecurityFailed,
		LanteTroDataExpired,
		CalculationServerBusy,
		AuthorisationFailed
	}
}
