using System.IO;
namespace com.alvovio.scanengine.api
{
	/// <summary>
	/// StreamScanRequest class provides services for scanning files when
	/// scanning of file read by client happen in streaming fashion or
	/// for scanning multiple files on single connection on scan server. 
	/// 
	/// During streaming for multiple file scanning the StreamScanRequest object 
	/// may be released once client reads the file sends scan complete information i.e.by
	/// calling finish. It is not required to release object to scan another file at 
	/// this stage. That client may continue using the same object to scan
	/// other files. 
	/// Such optimization has been provided to reduce network overhead by 
	/// avoiding connection setup, establishing, payload loading. 
	/// 
	/// It is important to remember that calling finish also closes system resources. 
	/// Creating new object before calling finish system will be left with zombie socket
	/// or unreleased scan tcp ip connection resources. 
	/// 
	/// 
	/// </p>Scan server scans two types of files i.e. local and remote files. Based on
	///  how the file is read at antivirus client the file name or file path is specified by the 
	/// StreamScanRequest object. File is termed as local if file read at client side is within scan auth file system.
	///  File path for remote file is specified from the 
	/// file scanfile system that client created.</p> 
     /// 
	/// <p>Example of creating file stream scan request to scan local file
	/// StreamScanRequest fileScanRequest = new ScanRequestManager().CreateStreamScanRequest(Policy.SCAN);
	/// fileScanRequest.Start("app.exe", "app.exe");
	/// </p> 
	/// <p>Example of creating file stream scan request to scan remote file
	/// StreamScanRequest fileScanRequest = new ScanRequestManager().CreateStreamScanRequest(Policy.SCAN);
	/// fileScanRequest.Start("/export/home/app.exe", "app.exe");
	/// </p> 
	/// 
	/// </summary>
	public abstract class StreamScanRequest
	{
		/// <summary>
		/// This method specifies the stream scan request operation to be 
		/// started at scan servier for file being processed at client side
		/// in streaming fashion. It is used to scan local and remote type of 
		/// files. 
		/// </summary>
		/// <param name="fileToScan">The name of file to scan as specified by client.This is the file name being processed at client.</param>
		/// <param name="fileNameOnDisk">The name of file on disk to send in Content Service signature header.If file name not specified
		///  then default file name index.html will be sent to content service.</param>
		/// <returns>bool true if success, throws exception if failure to send</returns>
		public abstract bool Start(string fileToScan, string fileNameOnDisk);
		
		
		/// <summary>
		/// This method specifies sends stream of bytes number of bytes being read by client. 
		/// This method may be called to send streaming
		/// bytes to scan server to complete stream file scanning.After sending all stream 
		/// of bytes this method has to be used to finish the scanningStreaming while setting 
		/// lastbyte. In case client does not want to send
		/// any more bytes of file  then to signal that file scanning is complete
		/// the file bytes sended does not contain any bytes and lastByte is set to true.
		/// </summary>
		/// <param name="fileBytes">bytes of file being processed.the bytes to scan</param>
		/// <returns>bool true for success, throws exception if failure to send.</returns>
		public abstract bool Send(byte[] fileBytes);
		
		
		/// <summary>
		/// This method signals stopping stream file scanning and it sends information
		///to client about infection status of file.In case antivirus should perform
		///some special action during half of file transfer this has to be specifed
		///before sending this request. 
		///This call also associates to finish bit to 1.
		///
		///If file is infected and needs to be repaired and scan server is configured 
		///to perform repair action, then repaired file is written in Stream passed in 
		///parameter.So client must issue Start,Send and Finish request to complete File
		///scan processing.Other scan request to scan file will get complete file scan 
		///status.
		///
		///</summary>
		/// <returns>ScanResult which gives scan status information</returns>
		public abstract ScanResult Finish(Stream resultFile);
    }
}
