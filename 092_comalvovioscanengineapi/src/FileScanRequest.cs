namespace com.alvovio.scanengine.api
{
    /// <summary>Class FileScanRequest is used to scan files present on scan server. The scan server scans 
	/// files under its file authorised file system.Use of this class is not allowed
	/// outside scan server for security reasons. 
     ///  This class has scan method, which is used for scanning file. 
	/// To get the information 
	/// about scanning result,refer ScanResult. 
	/// 
	/// Do not send link files like "~" or "..", "."  etc.Send Full Path of file.
	/// 
	/// <p>The only file that can be rapaired is a scanned file</p>
	/// 
	/// </summary>
	public abstract class FileScanRequest
	{	
		/// <summary>scans file .
		/// Throws ScanException if file name not specified or scan servier not available 
		/// or file not present . 
		/// </summary>
		public abstract ScanResult Scan(string fileToScan);
	}
}
