using System;
using System.IO;

//--Provides Header and Option Headers for communication with ICAP server.
namespace com.alvovio.scanengine.api
{
	internal class ICAPProvider
	{
		const string colon = ":";
		public const string defaultFileName = "index.html";
		public const string CRLF = "\r\n";
		const string CLRFCLRF = "\r\n\r\n";
		public const string endOfFileBytes = "\r\n0\r\n\r\n";
		const string get = "GET /";
		const string icap = " icap://";
		const string hostHeader = "Host: ";
		const string options = "OPTIONS";
		const string fileMode = "FILEMOD";
		const string resBody = ", res-body=";
		const string xFilePath = "X-Filepath: ";
		const string icapTail = " ICAP/1.0\r\n";

		// xClientHeader, symnRespAV and httpConclude constants are used only if we read
		//'fileToScan' from client.It remain unused if we read 'file' or 'streamFile'
		//from client.These can be used if we need to send 'gif filename' to ICAP Server via HTTP for enhanceing
		//scan result.Which is NOT required when we are sending 'file or streamFile'
		const string xClientHeader = "X-Client-IP: ";	
		const string symnRespAV = "/SYMCScanResp-AV";	
		const string httpConclude = " HTTP/1.1\r\n";   	
		const string httpResp = "HTTP/1.1 200 OK\r\n\r\n";  

		const string symnRespAVAction = "/SYMCScanResp-AV?action=";
		const string optionHeaderPart1 = "OPTIONS icap://";
		const string optionHeaderPart2 = "/SYMCScanResp-AV ICAP/1.0\r\n";
		const string encapsulatedHeader = "Encapsulated: null-body=0\r\n\r\n"; //part of ICAP response body
		public const string encapsulatedReqRes = "Encapsulated: req-hdr=0, res-hdr=";
		public const string encapsulated = "Encapsulated";
		
		//--ICAP response headers-----------------------------
		public const string clean = "ICAP/1.0 200";
		public const string contentClean = "ICAP/1.0 204";
		public const string infectedAndActionTaken = "ICAP/1.0 201";
		public const string unrepaired = "ICAP/1.0 205";
		public const string corrupt = "ICAP/1.0 403";
		public const string errorScanning = "ICAP/1.0 500";
		public const string fileAccessFail = "ICAP/1.0 502";
		public const string noLicense = "ICAP/1.0 539";
		public const string licenseProblem = "ICAP/1.0 558";
		public const string xVoilations = "X-Violations-Found";
		public const string xDefinition = "X-Definition-Info:";
		public const string serverTooBusy = "ICAP/1.0 506";

		//--ICAP OPTION request headers-----------------------
		public const string conKeepAlive = "Connection: keep-alive\r\n";
		public const string conClose = "Connection: close\r\n";


		/// <summary>
		/// This method gives ICAP request header.For more details about this header, please refer
		/// antivirus2.1 API documentation.
		/// </summary>
		public static string GetICAPHeader(string actualFileToBeScanned, string fileOnDisk, string scanEngIPAddress, int scanEngPort, 
			                 Policy scanPolicy, string icapMethod, string xClientIP)
		{

			//--ICAP Request header has the following as tail
			// icap://10.209.75.100:1344/SYMCScanResp-AV?action=clean ICAP/1.0\r\n
			string header;
			
			//Find out whether request for Full File Scan or COntent Scan 
			//In Content Scan case we need to send extra HTTP headers along with information
			// what information it should send and other stuffs
			//-- is it FILEMOD ???
			//rule is --> if its not file mode then it follows content mode
			string ICAPRespbody, FinalResponse;
			int ICAPRespHeaderLength, ICAPRespBodyHeader;

			if(scanPolicy == Policy.DEFAULT)
			{
				//OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV ICAP/1.0
				header = icapMethod + ICAPProvider.icap + scanEngIPAddress + ICAPProvider.colon
					+ scanEngPort + ICAPProvider.optionHeaderPart2;
			}
			else
			{
				//OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV?action=clean ICAP/1.0
				header  = icapMethod + ICAPProvider.icap + scanEngIPAddress + ICAPProvider.colon
									 + scanEngPort + ICAPProvider.symnRespAVAction + scanPolicy 
									 + ICAPProvider.icapTail;
			}
			
			//Host: 10.209.75.100:1344
			header = header
				+ ICAPProvider.hostHeader + scanEngIPAddress + ICAPProvider.colon + scanEngPort + ICAPProvider.CRLF;

			//--In FILEMOD mode (fileToScan), if we send a Connection Close then scan server returns FULL 
			//	--SHUTDOWN signal and ICAPClient STOPS.SO DONT WRITE ConCLOSE in FILEMOD Mode.
			//	--In other cases its fine.0,streamFile,GIFfileToScan ...so write ConClose
			if(!icapMethod.Equals(ICAPProvider.fileMode))
			{
				//--Connection: Close
				header = header + ICAPProvider.conClose;
			}
			
			//if xClient is Not NULL (for future use :))
			if(xClientIP.Length!=0)
			{
				//X-Client-IP: 10.209.75.100
				header = header
					     + ICAPProvider.xClientHeader + xClientIP + ICAPProvider.CRLF;
			}
			
			//--In cases where we are  fileToScan we have to send File Path 
			//then only Scan server Scans the file for viruses and malware.
			//In all other cased its not required (0,streamFile,GIFfileToScan)
			if(icapMethod.Equals(ICAPProvider.fileMode))
			{
				//X-Filepath: /export/home1/FILES/JOYSTICK.EXE
				header = header
								     + ICAPProvider.xFilePath + Path.GetFullPath(actualFileToBeScanned) + ICAPProvider.CRLF;
			}

			//If not OPTION Method, then for all other methods HTTP CRLF
			if(!icapMethod.Equals(ICAPProvider.options))
			{
				//--In Content Scan mode we have to send STATUS of File to the Scan Server
                      //Scan Server parses header and reads the status for the file
				if(!icapMethod.Equals(ICAPProvider.fileMode))
				{    
					//Second part of the string is
					//GET /0 HTTP/1.1\r\n
					ICAPRespbody = ICAPProvider.get + Path.GetFileName(fileOnDisk) + ICAPProvider.httpConclude; 

					//Host: 10.209.75.100\r\n
					ICAPRespbody = ICAPRespbody 
                                        + ICAPProvider.hostHeader + scanEngIPAddress + ICAPProvider.CRLF;
				
					//CRLF
					ICAPRespbody = ICAPRespbody + ICAPProvider.CRLF;
				
					//HTTP/1.1 200 OK (ACTUAL RESP HEADER)
					//CRLF
					//CRLF	
                                        FinalResponse = ICAPProvider.httpResp;
				    
					//Calculate Length of Each for BODY in ICAP header
					ICAPRespHeaderLength = ICAPRespbody.Length;
					ICAPRespBodyHeader = FinalResponse.Length;
				
					//Finally Concatenate them and form the FINAL ICAP HEADER
					//Encapsulated: req-hdr=0, res-hdr=135, res-body=254\r\n
					//(req-hdr=GET /0 HTTP/1.1\r\n+Host: 10.209.75.46\r\n+\r\n=135) 
					//(res-hdr=HTTP/1.1 200 OK\r\n+\r\n=254)
					header = header 
                                        + ICAPProvider.encapsulatedReqRes + ICAPRespHeaderLength+ ICAPProvider.resBody
																		  +(ICAPRespHeaderLength+ICAPRespBodyHeader)+ICAPProvider.CLRFCLRF;

					header = header + ICAPRespbody + FinalResponse;
				}
				else
				{      //--IF its NOT Content Scan then we need not send any body to Scan server 
					//--just append null-body=0 as response body is NULL
					header = header + ICAPProvider.encapsulatedHeader;
				}
			}
			return header;
		}


		/// <summary>
		/// This method returns OPTION header.For more details about this header, please refer
		/// antivirus2.1 API documentation.
		/// </summary>
		public static string GetOptionHeader(string scanServer, string port, string connRequirement)//open / close
		{
			string header;

			//--OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV ICAP/1.0
			header = ICAPProvider.optionHeaderPart1 + scanServer + ICAPProvider.colon + port + ICAPProvider.optionHeaderPart2;

			//--Host: 10.209.75.100:1344
			header = header 
				+ ICAPProvider.hostHeader + scanServer + ICAPProvider.colon + port + ICAPProvider.CRLF;
			if(connRequirement.Equals("OPEN"))
			{
				//--Connection: keep-alive  
				header = header + ICAPProvider.conKeepAlive;
			}
			else
			{
				//--Connection: close
				header = header + ICAPProvider.conClose;
			}
			header = header + ICAPProvider.encapsulatedHeader;
			return header;
		}
		/// <summary>
		/// This methods returns the RevisionDate from givern string.
		/// </summary>
		public static  DateTime GetRevisionDate(string isTagPart)
		{
			string revDate = isTagPart.Substring(0,8);
			int year = Int32.Parse(revDate.Substring(0,4));
			int month = Int32.Parse(revDate.Substring(4,2));
			int day = Int32.Parse(revDate.Substring(6,2));
			return new DateTime(year,month,day);
		}

	}
}
