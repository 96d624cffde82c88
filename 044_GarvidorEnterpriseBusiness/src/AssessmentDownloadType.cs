/*
 * Four assessment download kinds with fixed integer values zero through three.
 */
namespace Garvidor.Enterprise.Business
{
	public enum AssessmentDownloadType 
	{	Online = 0,
		Offline = 1,
		VersionCompareReport = 2,
		Export = 3
	}
}
