using System.IO;
namespace com.alvovio.scanengine.api
{
	/// <summary>
	/// Utility class is used to scan stream of bytes MyScanning files which are used by client on a local
	/// system. Scan server provides service to scan files to get scan information about file
	/// in streaming fashion rather than just checking result for file on scan server's file system
	///  in FileScanRequest.
	/// It is internal class for antivirus to use the same API by bypassing security and as
	/// subsequent implementation it is strongly advised not writing this utility class to use to scan the data
	/// in streaming fashion.
	/// </summary>
	public abstract class Utility
	{
		/// <summary>
		/// StreamScanFile scans stream of bytes as sent by client(the stream of bytes on client is 
		/// carried in local file store).
		/// Client specifies name of the file which gets processed on client.
		/// </summary>
		public abstract  ScanResult StreamScanFile(string fileToScan, 
			                                       string fileNameOnDisk, Stream resultStream);
	}
}
