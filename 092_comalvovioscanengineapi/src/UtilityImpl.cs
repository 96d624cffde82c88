using System;
using System.IO;
using System.Text;
using System.Net.Sockets;
using System.Collections.Generic;

namespace com.alvovio.scanengine.api
{
    internal class UtilityImpl : Utility
	{
        private Connection conn;
        private Policy fileScanPolicy;
		private List<ScanResult.ConnectionInfo> connTryInfo;

		public UtilityImpl(List<ScanEngineInfo> scanEngines, int rdWrTimeout, int scIPRetryTime, Policy scanPolicy)
		{
			//Checking for valid IP & Port
			this.conn = new Connection();
            connTryInfo = conn.GetConnection(scanEngines, rdWrTimeout, scIPRetryTime);
			fileScanPolicy = scanPolicy;
		}

		/// <summary>
		/// This method sends tcp ip protocol stream scan request to scan file 
		/// that com.alvovio client processes locally and client also 
		/// specifies fileNameOnDisk that gets sent to content service via ICAP 
		/// header for provisioning content service.This method sends local file 
		/// to scan server for scanning.This this method should be avoided to 
		/// be used by clients and be used by Antivirus Enterprice products only.
		/// </summary>
		/// <param name="fileToScan">Name of file is being processed.</param>
		/// <param name="fileNameOnDisk">Content gets scanned with file name specified and scan
		///  is done as if it was HTTP content</param>
		/// <param name="resultStream">If file gets repaired it is sent back to client 
		/// itself.Hence always this stream must be specified. At server file is taken 
		/// from REPAIR_CACHE folder to complete transfer of bytes. the file before being 
		/// processed at client and after being 
		/// repaired at server is not same.</param>
		/// <returns>stream returns repaired file, Method throws ScanException</returns>
		public override ScanResult StreamScanFile(string fileToScan, string fileNameOnDisk, 
			                                                     Stream resultStream)
		{	
			//--Let me write actual for loop to read and write buffer....
			int returnValue = 0;
			byte[] file = new byte[512];
			ScanResult scanResult = null;

			//get fileInfo for localFile
			FileInfo fi = new FileInfo(fileToScan);
			long length = fi.Length;

			//Initializing filestream	
			FileStream fileStream = new FileStream(fileToScan, FileMode.Open, FileAccess.Read);
			BinaryReader streamOfFileBytes = new BinaryReader(fileStream);

			//this will make sure when fileNameToScan is not specified and user
			//scans content using STREAMSCAN then in that case,this will
			// ensure that we send default file name so that content service
			//does not reject this HTTP response and send valid verdict
			if(fileNameOnDisk == null || fileNameOnDisk.Length == 0)
			{
				fileNameOnDisk = ICAPProvider.defaultFileName;
			}
		    
			string icapHeader =  ICAPProvider.GetICAPHeader(fileToScan, fileNameOnDisk, conn.successScanEngineIP, 
				                                                conn.successScanEnginePort, fileScanPolicy, 
					                                            "RESPMOD","");
			try
			{
				//connencting to scan engine and getting obj stream to do R/W
				if(conn.successScanEngineIP!=null)
				{
					//send options  {OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV ICAP/1.0\r\n
					//Host: 10.209.75.101:1344}{Connection: keep alive}{Encapsulated ...}
					conn.Write(Encoding.ASCII.GetBytes(
						ICAPProvider.GetOptionHeader(conn.successScanEngineIP, conn.successScanEnginePort.ToString(), 
						"OPEN")));
					
					//Read signaturVersionNo + X-Definition-Info: 2505800101252004.000.002\r\n
					///We can ignore respond from scan server as its informational
					//read signature version number from TCP stream
					string revAndDefDante = conn.ReadOptions();

					//----Respmod headers as part of content headers with response headers
					//Sending signaturVersionNumber---this is request from client
					//{RESPMOD icap://10.209.75.101:1344/SYMCScanResp-AV?action=clean ICAP/1.0\r\n
					//Host: 10.209.75.101:1344\r\n{Connection: close}{Encapsulated: null-body=0}
					conn.Write(Encoding.ASCII.GetBytes(icapHeader));
					//----Respmod headers End------

					//---Streaming the file (512 bytes on network per chunk)------
					long remainingBytes = length;
					int toRead = file.Length;
					while(remainingBytes > 0)
					{
						if (remainingBytes < toRead)
							toRead = Convert.ToInt32(remainingBytes);
	
						file = new byte[toRead];
						returnValue = streamOfFileBytes.Read(file,0,toRead);
						if (returnValue <= 0)
							break;
						if (returnValue < toRead)
							Array.Resize(ref file, returnValue);
						//sending file data!!!!
						//scan server reads read buffer as per their requirement...so that
						//restrict read call at one byte
						conn.Write(Encoding.ASCII.GetBytes(string.Format("{0:x}",file.Length).Trim() + "\r\n".Trim()));
						conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
						conn.Write(file);
						conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
						remainingBytes = remainingBytes - returnValue;
					}
					//---Streaming------Done------

					//--Write end of Stream just like have been done for file
					//--FileScanning Finished(send final CRLF)
					conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
				
					//--Write end of file bytes {// CRLF +"0\r\n"+"\r\n"+"\r\n"}
					//--As Per ICAP protocol when we signal to the ICAP Server that 
					//--we have finished with File(0,GIF or HTTP..) then concat() 
					//--\r\n + 0(lenthOfEOF) + \r\n + \r\n( file will get scanned) 
					//--now writing this WHOLE STRING
					//--NOTE: This is after the file bytes
					conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF+ICAPProvider.endOfFileBytes));

					//--Read the next
					scanResult = conn.Read(resultStream, fileScanPolicy);

					//-Finaliing ScanResult structure
					scanResult.definitionDate = ICAPProvider.GetRevisionDate(revAndDefDante.Substring(0,8));
					scanResult.definitionRevisionNumber = revAndDefDante.Substring(9);
					scanResult.connTriesInfo = connTryInfo;
					conn.Close();
				}
				else
				{
					scanResult = new ScanResult();
					scanResult.fileStatus = FileScanStatus.SCANNING_PROBLEM;
					scanResult.connTriesInfo = connTryInfo;
					return scanResult;
				}
			}
				
			catch(System.Exception e)
			{
				try { conn.Close(); } catch(Exception) {}
				throw new ScanException(ErrorCode.ERR_SCAN_FAILED.ToString(), e);
			}//--end of catch
			finally
			{
				streamOfFileBytes.Close();
			}
			return scanResult;
		}
	}
}
