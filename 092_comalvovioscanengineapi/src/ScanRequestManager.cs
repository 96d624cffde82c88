using System.Collections.Generic;

namespace com.alvovio.scanengine.api
{
	public class ScanRequestManager
	{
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
			listOfScanEngines = scanEngines;
			socReadWriteTimeout = readWriteTimeout;
			scIPRetryTime = ipRetryTime;
		}

		public  FileScanRequest CreateFileScanRequest(Policy scanPolicy)
		{
			FileScanRequest fileScanReq = new FileScanRequestImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime, scanPolicy);
			return fileScanReq;
		}

		public  StreamScanRequest CreateStreamScanRequest(Policy scanPolicy)
		{
			StreamScanRequest streamScanRequest = new StreamScanRequestImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime, scanPolicy);

			return streamScanRequest;
		}

		public Utility CreateLocalStreamScanRequest(Policy scanPolicy)
		{
			Utility utility = new UtilityImpl(listOfScanEngines, socReadWriteTimeout, scIPRetryTime,scanPolicy);
			return utility;
		}
	}
}
