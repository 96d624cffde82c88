using System;
using System.Collections.Generic;

namespace com.alvovio.scanengine.api
{
	// This class gives Status and details about infection
	/// <summary>
	/// ScanResult encapsulates file status information as a result of file scanning operation in FileScanRequest or 
	/// StreamScanRequest.If file scan transaction fails, then ScanException is thrown and ScanResult
	/// object is not available.
	/// 
	/// </summary>
	public class ScanResult
	{ 
		/// <summary>Contains a list of malware (if any malware are found).</summary>
		public  List<ThreatInfo> threat;
		
		/// <summary>Status of the scan. For details, please refer FileScanStatus</summary>
		public  FileScanStatus fileStatus;
		
		/// <summary>TotalInfections indicates number of malware, if any are found.</summary>
		public  int totalInfection;
		
		/// <summary>Contains a list of ConnectionInfo objects containing information about connection used to 
		///connect with the scan server.</summary>
		public  List<ConnectionInfo> connTriesInfo;
		
		/// <summary>DefinitionDate, when the definition was posted (YYYYMMDD).</summary>
		public DateTime definitionDate;
		
		/// <summary>Definition revision version (NNN).</summary>
		public string definitionRevisionNumber;

		public ScanResult()
		{
			threat =  new List<ThreatInfo>();//--nobodi device kea yaar :)....
			connTriesInfo = new List<ConnectionInfo>();
			fileStatus= FileScanStatus.CLEAN;
			totalInfection = 0;
			definitionDate = new DateTime();//--.NET
			definitionRevisionNumber = "";//--.NET
		}

		/// <summary>
		/// ThreatInfo object holds information about malware infected in scanned file.
		/// It has malware information, such as name, ID, location (in the file), and category.
		/// </summary>
		public class ThreatInfo
		{
			//~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
			//--this class is not device kea yaar :)
			//~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
	
			/// <summary>Name of the file that is scanned.</summary>
			public string fileName;
			
			/// <summary>Name of the ViolationName.</summary>
			public string violationName;

			///<summary>Name of the threatCategory.</summary>
			public string threatCategory;
			
			// <summary>Name of the violationId.</summary>
			public string violationId;

		    /// <summary>Name of the disposition.</summary>
			public string disposition;

		}
		
		/// <summary>
		/// ConnectionInfo object is useful when ScanRequest object is created with more than one scan server. In this case
		/// all scan server referred are tried for ScanRequest and entire information is made informational. This information is gathered  
		/// by tcpip stream object.
		/// </summary>
		public class ConnectionInfo
		{
			//~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
			//--this class is not device kea yaar :)
			//~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
		
			
			public string scanHost;
			public int port;
			public ErrorCode problemEncountered;


			public ConnectionInfo()
			{
				scanHost = "";
				port = 0;
				problemEncountered = 0;
			}
			
		}
	}
}
