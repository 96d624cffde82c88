/*
 * Keeps the scan engine list and two timing values and passes them to each request it creates;
 * every request connects in its constructor, so values set by PrepareForScan apply only to
 * requests created after that call.
 */
using System.Collections.Generic;

namespace com.alvovio.scanengine.api
{
	public class ScanRequestManager
	{
		/// <summary>
		/// Used for both values: the socket timeouts read it as milliseconds, while the retry check
		/// in GetConnection compares it with seconds.
		/// </summary>
		const int DEFAULT_TIME = 2000;
		private List<ScanEngineInfo> listOfScanEngines;
		private int socReadWriteTimeout;
		private int scIPRetryTime;

		public ScanRequestManager()
		{
			listOfScanEngines = new List<ScanEngineInfo>();
			socReadWriteTimeout = DEFAULT_TIME;
			scIPRetryTime = DEFAULT_TIME;
		}

	    public  void PrepareForScan(List<ScanEngineInfo> scanEngines, int readWriteTimeout, int ipRetryTime)
		{
			// The caller's list is kept by reference, not copied.
			listOfScanEngines = scanEngines;
			socReadWriteTimeout = readWriteTimeout;
			scIPRetryTime = ipRetryTime;
		}

		public  FileScanRequest CreateFileScanRequest(Policy scanPolicy)
		{
			return new FileScanRequestImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime, scanPolicy);
		}

		public  StreamScanRequest CreateStreamScanRequest(Policy scanPolicy)
		{
			return new StreamScanRequestImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime, scanPolicy);
		}

		public Utility CreateLocalStreamScanRequest(Policy scanPolicy)
		{
			return new UtilityImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime,scanPolicy);
		}
	}
}
