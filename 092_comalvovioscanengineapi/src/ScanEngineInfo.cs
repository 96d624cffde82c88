namespace com.alvovio.scanengine.api
{
	// 
	/// <summary>This class encapsulates scan server information .This class has scan server's 
	/// IP and port used for establishing connection to scan server .See method 
	/// to Add scanEngine to ScanRequestManager.</summary>
	
	public class ScanEngineInfo
	{
		/// <summary>scan server's IP address on which scan server is running default 127.0.0.1</summary>
		public  string scanEngineIP;
		
		/// <summary>Port on which scan server listens for incoming connection</summary> 
		public  int scanEnginePort;
		
		public  string defaultScanEngineIP = "127.0.0.1";
		public  int defaultScanEnginePort = 1344;
		
		public ScanEngineInfo()
		{
			scanEngineIP = defaultScanEngineIP;
			scanEnginePort = defaultScanEnginePort;
		}
		
		public ScanEngineInfo(string scEngIP, int scEngPort)
		{
			scanEngineIP = scEngIP;
			scanEnginePort = scEngPort;
		}
	}
}
