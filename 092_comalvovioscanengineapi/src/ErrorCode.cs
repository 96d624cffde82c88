namespace com.alvovio.scanengine.api
{
	/// <summary>Defines codes definiting details about error.</summary>
	
	public enum ErrorCode
	{
		/// <summary>indicates sucessful conection is made with scan server</summary>
		ERR_SUCCESSFUL_CONN = 1,
		
		/// <summary>indicates Invalid host</summary>
		ERR_INVALID_HOST_ERROR = 2,
		
		/// <summary>Socket Problem</summary>
		ERR_SOCKET_ERROR = 3,
		
		/// <summary>Server not responding</summary>
		ERR_SERVER_TOO_BUSY_ERROR = 4,
		
		/// <summary>Scan failed</summary>
		ERR_SCAN_FAILED = 11,
		
		/// <summary>Error when Sending file to scan server</summary>
		ERR_SENDING_FILE_SERVER = 12,
		
		/// <summary>Error recieving response from the scan server</summary>
		ERR_RECIEVEING_RESPONSE = 13,

        ///<summary>Error initializing the stream scan request</summary>
	    ERR_INITIALIZING_STREAM_REQUEST = 14
	}
}
