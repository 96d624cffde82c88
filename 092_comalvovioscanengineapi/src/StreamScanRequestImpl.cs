using System.IO;
using System.Text;
using System.Collections.Generic;


namespace com.alvovio.scanengine.api
{
	/// <summary>
	/// This class is a helper class to StreamScanRequest.
	/// </summary>
	internal class StreamScanRequestImpl : StreamScanRequest
	{
        private Connection conn;
		private Policy fileScanPolicy;
		private List<ScanResult.ConnectionInfo> connTryInfo;
		private string revDefNDate;
		
        public StreamScanRequestImpl(List<ScanEngineInfo> scanEngines, int rdWrTimeout, int scIPRetryTime, Policy scanPolicy)
        {
			this.conn = new Connection();
			connTryInfo = conn.GetConnection(scanEngines, rdWrTimeout, scIPRetryTime);
			fileScanPolicy = scanPolicy;
        }
		
		//--STREAMSCAN Method workflow-----START
		//--1. OPTIONS notifies ScanEngine about Preview and other capability
		//--2. RESPMOD sends ICAP_Request_Header + ResponseData(Content)
		//--3. Scan Server replies.
		//--STREAMSCAN Method workflow-----END

		/// <summary>
		/// Sends ICAP and HTTP headers as specified by ICAP and content scan policies
		/// com.alvovio.scanengine.api.StreamScanRequest.Start(string, string) 
		/// </summary>
		public override  bool Start(string fileToScan, string fileNameOnDisk)
		{
			// this will make sure when fileNameToScan is not specified and user
			//scans content using STREAMSCAN then in that case,this will
			// ensure that we send default file name so that content service
			//does not reject this HTTP response and send valid verdict
			if(fileNameOnDisk == null || fileNameOnDisk.Length == 0)
			{
				fileNameOnDisk = ICAPProvider.defaultFileName;
			}

			try{
				if(conn.IsAlive())
				{
					//send options  {OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV ICAP/1.0\r\n
					//Host: 10.209.75.101:1344}{Connection: keep alive}{Encapsulated ...}
					conn.Write(Encoding.ASCII.GetBytes(
						ICAPProvider.GetOptionHeader(conn.successScanEngineIP, conn.successScanEnginePort.ToString(), "OPEN")));
					//Read signaturVersionNo + X-Definition-Info: 2505800101252004.000.002\r\n
					///We can ignore respond from scan server as its informational
					//read signature version number from TCP stream
					revDefNDate = conn.ReadOptions();
					// retriving ICAP header ready before streaming files bytes
					string icapHeader =  ICAPProvider.GetICAPHeader(fileToScan, fileNameOnDisk, conn.successScanEngineIP, 
						                                                conn.successScanEnginePort, fileScanPolicy, "RESPMOD", "");
					conn.Write(Encoding.ASCII.GetBytes(icapHeader));
					
					////--we are ready with Appropriate headers with us....
					return true;
				}
				return false;
			}
			catch(System.Exception e){
				throw new ScanException(ErrorCode.ERR_INITIALIZING_STREAM_REQUEST.ToString(),e);
			}
		}

		/// <summary>
		/// This actually sends stream of bytes being read by client on server side.
		/// This methods sends each of byte array chunk along with information
		/// about chunksize to provide batch of bytes to scan server   
		/// </summary>
		public override  bool Send(byte[] fileBytes)
		{


			try
			{  
				if(conn.IsAlive())
				{
					//send datalength in HEX format(as we face prob with dataLen in int format
					//ICAP Server not taking that correctly.So converting into HEX format***
					//"1e\r\n" is a special HEX number (30 bytes) .For detailed explanation refer
					// ICAP 1.0 docmentation 
					conn.Write(Encoding.ASCII.GetBytes(string.Format("{0:x}",fileBytes.Length).Trim()));

					conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
					conn.Write(fileBytes);
					conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
					return true;
				}

				return false;
			}
			catch(System.Exception e)
			{
				throw new ScanException(ErrorCode.ERR_SENDING_FILE_SERVER.ToString(), e);
			}
			
		}
		
		/// <summary>
		/// This method reads result of the file scanning .Read method sends ICAP read request header 
		/// with Option header and one more CRLF (Enacapsulated NULL Body) call on
		/// Sent request with null data at the end to implement protocol.
		/// After calling read method client must establish new another ICAP connection 
		/// with scanServer.Method throws ScanException if file name not specified or 
		/// scan engine not available or file not present.     
		/// </summary>
		public override ScanResult Finish(Stream resultFile)
		{
			try
			{
				if(conn.IsAlive())
				{
						//--FileScanning Finished(send final CRLF)
						conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF));
						
						//--Write end of file bytes {"0\r\n"+"\r\n"+"\r\n"}
						//--As Per ICAP protocol when we signal to the ICAP Server that 
						//--we have finished with File(0,GIF or HTTP..) then concat() 
						//--\r\n + 0(lenthOfEOF) + \r\n + \r\n( file will get scanned) 
						//--now writing this WHOLE STRING  
						conn.Write(Encoding.ASCII.GetBytes(ICAPProvider.CRLF + ICAPProvider.endOfFileBytes));
						
						//--read the final ICAP Respond
						ScanResult scanRes = conn.Read(resultFile,fileScanPolicy);
						
						//~NOTE:~ In DEFAULT case we dont send action=clean.We never call customized response for 
						//any policy.scanrequest is shared among files, so for every file we need to compare actual policy
						//and we need to do this in server

						
						scanRes.definitionDate = ICAPProvider.GetRevisionDate(revDefNDate.Substring(0,8));
						scanRes.definitionRevisionNumber = revDefNDate.Substring(9);
						scanRes.connTriesInfo = connTryInfo;
						conn.Close();
						return scanRes;
				}
				ScanResult sRes = new ScanResult();
				sRes.fileStatus = FileScanStatus.SCANNING_PROBLEM;
				sRes.connTriesInfo = connTryInfo;

				return sRes;
			}
			catch(System.Exception e){
				try { conn.Close(); } catch(System.Exception) {}
				throw new ScanException(ErrorCode.ERR_RECIEVEING_RESPONSE.ToString(),e);
			}//--end of catch

		}//--end of Finish
		

	}
}
