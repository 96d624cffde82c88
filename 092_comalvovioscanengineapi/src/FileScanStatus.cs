using System;
namespace com.alvovio.scanengine.api
{	/// <summary>Policies that needs to be configured at scan server, which defines action that can be 
	/// taken for infected file</summary>
	
	public enum Policy
	{	/// <summary>Scans for viruses/malware. For details, refer product's documentation.</summary>
		SCAN = 0,
		
		/// <summary>Scans and repairs infected file. For details, refer product's documentation.</summary>
		SCANREPAIR = 1,
		
		/// <summary>Scans and deletes the file. For details, refer product's documentation.</summary>
		SCANDELETE = 2,
		
		/// <summary>Scans, repairs and deletes.For details, refer product's documentation</summary>
		SCANREPAIRDELETE = 3,
		
		/// <summary>Uses the policy configured on the scan server; no action is sent with the request.</summary>
		DEFAULT = 4
	}

	/// <summary>Enum that defines status of file, as known by scan server.</summary>
	
	public enum FileScanStatus
	{
		/// <summary>Specifies file status as clean</summary>
		CLEAN = 300,
		
		/// <summary>Specifies that the file is infected</summary>
		INFECTED = 301,
		
		/// <summary>UNREPAIRABLE if the file is not repairable and hence cannnot be given back - THIS IS A FATAL ERROR.
		/// When sending file to scan server the file should be saved.If Unable to send file to scan server
		/// then save the input stream</summary>
		UNREPAIRABLE = 302,
		
		/// <summary>Unable to scan file (fatal error)</summary>
		SCANNING_PROBLEM = 303,
		
		/// <summary>The file given is not accessible (whether the server cannot or is not able 
		/// to read the file because of locking, drop off share etc.</summary>
		FILE_NOT_ACCESSIBLE = 304,
		
		/// <summary>The License not available or could not be authenticated</summary>
		LICENSE_NA = 305
	}//--End of FileStatus
}
