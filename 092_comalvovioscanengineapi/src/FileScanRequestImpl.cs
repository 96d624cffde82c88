using System;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;

namespace com.alvovio.scanengine.api
{
	internal class FileScanRequestImpl : FileScanRequest
	{
	    private Connection conn;
        private List<ScanResult.ConnectionInfo> connTryInfo;
		private Policy fileScanPolicy;
        
		public FileScanRequestImpl(List<ScanEngineInfo> scanEngines, int rdWrTimeout, int scIPRetryTime, Policy scanPolicy)
		{
			conn = new Connection();
            connTryInfo = conn.GetConnection(scanEngines, rdWrTimeout, scIPRetryTime);
			fileScanPolicy = scanPolicy;
		}

		/// <summary>
		/// Client sends a Command with ICAP header which contains name of the file being 
		/// sent. According to connection requirement the connection object process is parameterized.
		/// </summary>
		public override ScanResult Scan(string fileToScan)
		{
			ScanResult scanResult;
			string icapHeader = ICAPProvider.GetICAPHeader(fileToScan, null, conn.successScanEngineIP, 
				                                               conn.successScanEnginePort, fileScanPolicy,
					                                           "FILEMOD","");

			try
			{
				//--only when we have a scanning server service to send request too
				if(conn.successScanEngineIP!=null)
				{
					//Sending File request to scan - msg is close connection
					conn.Write(Encoding.ASCII.GetBytes(icapHeader));//we are ready to serve!!!!!
				
					//--Read the header got as full information
					//Scan Response will contain ICAP OK response + HTTP 200 OK response+CRLF+File data
					scanResult = conn.Read(); 
				
					//just copying the reference
					conn.Close();
					scanResult.connTriesInfo = connTryInfo;
					return scanResult;
				}
				else
				{
					scanResult = new ScanResult();
					scanResult.fileStatus = FileScanStatus.SCANNING_PROBLEM;
					scanResult.connTriesInfo = connTryInfo;
					return scanResult;
				}
			}
			catch(Exception e)
			{	
				try { conn.Close(); } catch(Exception) {}
				throw new ScanException("An exception occurred while scanning the file.",e);
			}
		}
	}
}
