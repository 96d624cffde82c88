using System;
using System.IO;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Collections.Generic;


namespace com.alvovio.scanengine.api
{
	/// <summary>
	/// This class is used to communicate with scan server.
	/// </summary>
	internal class Connection
	{
        const int BUFF_SIZE = 1024;
		const int MAX_CONNECTION_TRIES = 5; //if no scan server then theese many connection should be tried
		private Socket soc = null;
		public string successScanEngineIP = null;
		public int successScanEnginePort;

		// this method performs connecting to scan servier using tcp/ip streaming
        // we need to decide at which point of time we should send some options header to scan server
		// when the connection has been established
		//-------------------------------------------------------------------
		public List<ScanResult.ConnectionInfo> GetConnection(List<ScanEngineInfo>scanEngineServers, 
														      	 int readWriteTimeout, int scIPRetryTime) 
		{
			int connTries = 0;
			List<ScanResult.ConnectionInfo> retLOL = new List<ScanResult.ConnectionInfo>();
			
			Random rand = new Random();
			ScanEngineInfo scanEngineInfo = null;
			//--retriable list
			Hashtable lst = new Hashtable();
			//--retriable list & time
			//--00th index is time
			//--01th index is connection attempt or not
			NameValueCollection timeAndFlagRecorder = new NameValueCollection();

			// choose any of the scan servers arbitrarily
			while(connTries < MAX_CONNECTION_TRIES)
			{
				ScanResult.ConnectionInfo retHost = new ScanResult.ConnectionInfo();

				connTries++;
				int index = rand.Next(0, scanEngineServers.Count);

				string[] retriableList = timeAndFlagRecorder.GetValues(index.ToString());
				if(retriableList != null)
				{
					//----checking to see whether we can retry or not on the grounds of time and flag
					DateTime presentTime = DateTime.Now;
					TimeSpan spaceInTime = presentTime.Subtract(DateTime.Parse(retriableList[0]));
				
					if(retriableList[1].Trim().Equals("false".Trim()))//it must not be valid host (??????????? can not triple guarantee)
					{
						continue;
					}
					else
					{
						if(spaceInTime.TotalSeconds <= scIPRetryTime)//set by client in Secs just like spaceInTime
						{
							continue;
						}
					}
				}

				TcpClient soc_ = null;
				try
				{	
					scanEngineInfo = scanEngineServers[index];
					retHost.scanHost = scanEngineInfo.scanEngineIP;
					retHost.port = scanEngineInfo.scanEnginePort;
					soc_ = new TcpClient();
					soc_.Connect(scanEngineInfo.scanEngineIP, scanEngineInfo.scanEnginePort);
					soc = soc_.Client;
					soc.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, readWriteTimeout);
					soc.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, readWriteTimeout);
					//send options {OPTIONS icap://127.0.0.1:1344/SYMCScanResp-AV ICAP/1.0
					Write(Encoding.ASCII.GetBytes(ICAPProvider.GetOptionHeader(scanEngineInfo.scanEngineIP, 
						                                scanEngineInfo.scanEnginePort.ToString(), "OPEN")));
					
					//Error ICAP/1.0 506 Server too busy
					/// Reading error condition to identify if scan server has trouble or normal.
					string result = "";
					Stream stream = new NetworkStream(soc);
					StreamReader sr = new StreamReader(stream);
					result = sr.ReadLine();
					if(result == null)
					{
						throw new SocketException((int)SocketError.ConnectionReset);
					}
					if(result.StartsWith(ICAPProvider.serverTooBusy))
					{
						soc_.Close();
						//**writing server down state for internal algorithm
						timeAndFlagRecorder.Set(index.ToString(), DateTime.Now.ToString());
						timeAndFlagRecorder.Add(index.ToString(), "true");
						//**writing server down state for user
						retHost.problemEncountered = ErrorCode.ERR_SERVER_TOO_BUSY_ERROR;
						if(lst.ContainsKey(retHost.scanHost))
						{
							lst.Remove(retHost.scanHost);
							lst.Add(retHost.scanHost, retHost);
						}
						else
						{
							lst.Add(retHost.scanHost, retHost);
						}
					}
					else
					{
						successScanEngineIP = scanEngineInfo.scanEngineIP;
						successScanEnginePort = scanEngineInfo.scanEnginePort;
						retHost.problemEncountered = ErrorCode.ERR_SUCCESSFUL_CONN;
						//**writing retry information to send back to user
						if(lst.ContainsKey(retHost.scanHost))
						{
							lst.Remove(retHost.scanHost);
							lst.Add(retHost.scanHost, retHost);
						}
						else
						{
							lst.Add(retHost.scanHost, retHost);
						}
						//**writing retry information to send back to user

						//---make connection info ready for user to know where things went wrong or not
						foreach (System.Collections.DictionaryEntry myDE in lst)
						{
							ScanResult.ConnectionInfo scf =  ((ScanResult.ConnectionInfo)myDE.Value);
							retLOL.Add(scf);
						}
						lst.Clear();
						return retLOL;
					}
				}
				catch (FormatException fe)
				{
					if(soc_ != null)
					{
						soc_.Close();
					}
					//writing down state   // host respond to sockets as good but bad in ICAP
					timeAndFlagRecorder.Set(index.ToString(), DateTime.Now.ToString());
					timeAndFlagRecorder.Add(index.ToString(), "false");
					//writing down state
					
					//updating time and for the above value
					retHost.problemEncountered = ErrorCode.ERR_INVALID_HOST_ERROR;
					if(lst.ContainsKey(retHost.scanHost))
					{
						lst.Remove(retHost.scanHost);
						lst.Add(retHost.scanHost, retHost);
					}
					else
					{
						lst.Add(retHost.scanHost, retHost);
					}
				}
				catch (Exception se) when (se is SocketException || se is IOException)
				{
					if(soc_ != null)
					{
						soc_.Close();
					}
					//writing down state
					timeAndFlagRecorder.Set(index.ToString(),DateTime.Now.ToString());
					timeAndFlagRecorder.Add(index.ToString(), "true");
					//writing down state
					
					//this .Add might be called on same key for which data has already been written 
					//deleting ang overwritting here
					retHost.problemEncountered = ErrorCode.ERR_SOCKET_ERROR;
					if(lst.ContainsKey(retHost.scanHost))
					{
						lst.Remove(retHost.scanHost);
						lst.Add(retHost.scanHost, retHost);
					}
					else
					{
						lst.Add(retHost.scanHost, retHost);	
					}
				}//try catch ends here
				scanEngineInfo = null;
			}//while
				
			//add final error info
			foreach (System.Collections.DictionaryEntry myDE in lst)
			{
				ScanResult.ConnectionInfo scf =  ((ScanResult.ConnectionInfo)myDE.Value);
				retLOL.Add(scf);
			}
			lst.Clear();
			return retLOL;
		} //--end of function
		//--GetConnection Ends here........


		/// <summary>
		/// Implementing write in connect class to write anytype of data---
		/// we can *extend this class if its required taking care of object.Write difference
		///  and implementation efficiency (right now its perfect in terms of everything)
		///  *overloading not cool with this lolo type casting bla bla
		/// </summary>
		/// <param name="scanRequest"></param>
		public void Write(byte[] scanRequest)
		{
			soc.Send(scanRequest);
		}//--end of write

		///Reading Response from Scan Server
		///Read method gets called when we have to read only information and MetaData carried through Header
		///it isneeded in 3 cases (fileToScan StreamScan GIFfileToScan)
		///Sending Metadata request to accquire Metadata about scanned file---(Read)
		///i mean server completes stream transaction request when client 
		///intends to acquire scan status probably in case of 0 or streamfileToScan. In this case we read only 
		///Response Header not the file
		/// <returns>ScanResult</returns>
		public ScanResult Read() 
		{
			string result = "";
			char[] ip=new char[1] {':'};
			string[] fromClient = (soc.RemoteEndPoint.ToString()).Split(ip);

			Stream stream = new NetworkStream(soc);	
			ArrayList al = new ArrayList();
			
			//--Uses streamreader and its reading shit with Read method (fasteeeers) with internal big buffer
			//--FileMode and Read or GIFMode and Read are our desired case to get response.Hence we dont need
			//--to care about size of the file being read (its NOT even transfering any byte) we just need to read
			//--header returned by scan server as part of Response, Which we are doing with help of Streamreader
			StreamReader sr = new StreamReader(stream);
			while((result = sr.ReadLine()).Length != 0)
			{
				al.Add(result);
			}
			ScanResult scanRes = ParseHeader(al);

			//--Sending Option request to close the connection
			Write(Encoding.ASCII.GetBytes(ICAPProvider.GetOptionHeader(fromClient[0],fromClient[1], "CLOSE")));

			//-Parsing signature n date
			while((result = sr.ReadLine()) != null && result.Length != 0)
			{
				if(result.StartsWith(ICAPProvider.xDefinition))
				{
					string isTag = result.Substring(19);
					scanRes.definitionDate = ICAPProvider.GetRevisionDate(isTag.Substring(0,8));
					scanRes.definitionRevisionNumber = isTag.Substring(9);
				}
			}
			return scanRes;

		}//--end of read

		/// <summary>
		/// Streaming Response from Scan Server
		/// Read method gets called to read HTTP payload and signal that last byte has been reached
		/// Sending service request to read meta information + decode +repaired data
		/// </summary>
		/// <param name="resultStream"></param>
		/// <param name="requestPoicy"></param>
		/// <returns></returns>
		public ScanResult Read(Stream resultStream, Policy requestPoicy) 
		{
			int returnValue = 0;
			int headerCheckIndex = 0;
			int readByte;
			char[] ip=new char[1] {':'};
			
			soc.RemoteEndPoint.ToString().Split(ip);

			Stream stream = new NetworkStream(soc);	
			
			//--End of the day---anylist.add().stuff
			ArrayList al = new ArrayList();
			StringBuilder sb = new StringBuilder();
			bool writePayLoad = false;
			bool recievedFileBytesStarted=false;

			//--return type right here!!!!
			ScanResult fileStatusRes =new ScanResult();
			long payLoadLength = 0 ;
			do
			{
				readByte = 0;
				//--Server sends application/octec-stream chunk by chunk
				//--when a chunk size of "0" arrives then we have received 
				//--all the bytes of THE FILE in TOTAL!!!!!!
				//This boundary check
				if(recievedFileBytesStarted)
				{
					//--Reading the chunk size collected in the builder
					payLoadLength = long.Parse(sb.ToString().Trim(),System.Globalization.NumberStyles.HexNumber);
					sb = new StringBuilder();
					
					byte[] bytes=new byte[BUFF_SIZE];
					int len=0;
					long toRead=payLoadLength;
					int size=bytes.Length;
					
					do
					{
						if (toRead < size)
							size = Convert.ToInt32(toRead);

						len=stream.Read(bytes, 0, size);
						if (len <= 0)
							break;
						resultStream.Write(bytes, 0, len);
						resultStream.Flush();
						toRead -= len;
					}
					while (toRead > 0);

					//----Reading CRLF 
					//----and moving FORWARD.......
					stream.ReadByte();stream.ReadByte();
					readByte = stream.ReadByte();
					
					if(readByte != '0')
					{
						while(readByte != '\n' && readByte != -1)
						{
							char h = Convert.ToChar(readByte);
							sb = sb.Append(h);
							readByte = stream.ReadByte();
						}
						if(readByte == -1)
						{
							break;
						}
					}
					else
					{
						//--this will come out of streaming loop !!!!!!!!!
						break;
					}
				}
				else
				{
					//Continously reading ONE BYTE till we have read everything....		(VERYIMPORTANT)
					//--Read one byte
					readByte = stream.ReadByte();
					if(readByte == -1)
					{
						break;
					}

					//Consume Data until we get the length of the payload					(VERYIMPORTANT)
					//(counter == 2) or ((counter == (length of the header consumed))
					//for Heeader
					if(writePayLoad)
					{
						if(headerCheckIndex != returnValue)
						{
							headerCheckIndex++;
						}
						//--writePayLoad comes true when we encounter last character of charset
						//--else we move on with appending characters and searching CHARSETEND
						//--byte 0 for 0 and byte '\n' for \n
						else if(Convert.ToChar(readByte) == '\n')
						{
							//append the number
							//(length read)
							char h = Convert.ToChar(readByte);
							sb.Append(h);
							if(sb.ToString().Trim().Length != 0)
							{
								payLoadLength = long.Parse(sb.ToString().Trim(),System.Globalization.NumberStyles.HexNumber);
								//--Going to consume payloads new bytes.......
								recievedFileBytesStarted=true;
							}
						}
						else
						{
							//color the number
							char h = Convert.ToChar(readByte);
							sb.Append(h);
						}
					}
					else
					{
						//writePayLoad is not yet true and we temporarily do some header parsing in header string :)
						if(Convert.ToChar(readByte) == '\n')
						{
							//color the header here
							char h = Convert.ToChar(readByte);
							sb = sb.Append(h);
							string s = sb.ToString().Trim();
							//print the srting done(END OF EDITING HEADER) 
							if( s.StartsWith(ICAPProvider.encapsulated) )
							{
								// gives us the returnValue
								returnValue = Int32.Parse(s.Substring(ICAPProvider.encapsulatedReqRes.Length + 1, s.Length - (s.LastIndexOf("=") + 1)));
								writePayLoad = true;
							}
							al.Add(s);
							sb.Remove(0, sb.Length);
						}
						else
						{
							//color the header
							char h = Convert.ToChar(readByte);
							sb = sb.Append(h);
						}
					}
				}
			}while(true);
			
			fileStatusRes = ParseHeader(al);
			return fileStatusRes;
		}//--end of read
		
		//as per scheme of read method while sending 
		//the option header
		// this method reads the signature string in the streamin 
		// the complete stream is read
		public string ReadOptions()
		{
			string result = "";
			string fileStatus = "";
			Stream stream = new NetworkStream(soc);	

			StreamReader sr = new StreamReader(stream);

			while((result = sr.ReadLine()) != null && result.Length != 0)
			{
				//Sample output 
				//X-Definition-Info: 2505800101252004.000.002\r\n
				//--we are only capturing this line for sig data
				if(result.StartsWith(ICAPProvider.xDefinition))
				{
					fileStatus = result.Substring(19);
					return fileStatus;
				}
			}
			return fileStatus;
		}
		
		//This method parses the ICAP response and HTTP response as part of ICAP !!!!!
		public ScanResult ParseHeader(System.Collections.IEnumerable response) 
		{
			//Response not received from the server.
			int indx = 0;
			int tracker = 0;
			bool startThreaDetect = false;

			ScanResult result = new ScanResult();
			result.fileStatus = FileScanStatus.SCANNING_PROBLEM;
			ScanResult.ThreatInfo threat = new ScanResult.ThreatInfo();

			foreach(string line in response)
			{				
				//static voilations.....
				if( line.StartsWith(ICAPProvider.clean) || line.StartsWith(ICAPProvider.contentClean) )
				{
					result.fileStatus = FileScanStatus.CLEAN;
				}
				
				//-------------INFECTION RESPONSE--------------
				else if(line.StartsWith(ICAPProvider.infectedAndActionTaken))
				{
					result.fileStatus = FileScanStatus.INFECTED;
				}
				else if(line.StartsWith(ICAPProvider.unrepaired) || line.StartsWith(ICAPProvider.corrupt))
				{
					result.fileStatus = FileScanStatus.UNREPAIRABLE;
				}
				
				//--else he was just trying him luck :)
				else if(line.StartsWith(ICAPProvider.errorScanning))
				{
					result.fileStatus = FileScanStatus.SCANNING_PROBLEM;
				}
				
				//Server me love-----LARKA
				else if(line.StartsWith(ICAPProvider.fileAccessFail))
				{
					result.fileStatus = FileScanStatus.FILE_NOT_ACCESSIBLE;
				}
				
				//no lic n no BABA 
				else if(line.StartsWith(ICAPProvider.noLicense) || line.StartsWith(ICAPProvider.licenseProblem))
				{
					result.fileStatus = FileScanStatus.LICENSE_NA;
				}
				
				//else -----------HAS kud ki :)
				else if(line.StartsWith(ICAPProvider.xVoilations))
				{
					//killed to genocide  :)	killed : killed : killed : killed : killed .....
					result.totalInfection = Convert.ToInt32(line.Substring(20));
					startThreaDetect = true;
				}
				
				//Threat infected and information			*****recently added for content scan *****
				else if(startThreaDetect == true)
				{
					if(indx <result.totalInfection)
					{
						if (tracker == 0)
						{
							threat = new ScanResult.ThreatInfo();
							threat.fileName = line.Trim();
							tracker = tracker + 1;
						}
						else if(tracker == 1)
						{
							parseThreatDesc(line.Trim(), threat);
							tracker = tracker + 1;
						}
						else if(tracker == 2)
						{
							threat.violationId = line.Trim();;
							tracker = tracker + 1;
						}
						
						else if(tracker == 3)
						{
							threat.disposition = line.Trim();;
							result.threat.Add(threat);
							tracker = 0;		//to round data of multiple threat found		#*#
							indx = indx + 1;	// to fetch multiple threats from data		#*#
						}
					}
					else
					{
						startThreaDetect = false;
					}
				}
			}//for each ends here... lol lol :)
			return result;
		} //--End of ParseHeader
		
		/// <summary>Method to check if the connection is open.</summary>
		public bool IsAlive()
		{
			if(soc.Connected)
			{
				return true;
			}
			return false;
		}

		/// <summary>Close the connection.</summary>
		public void Close()
		{
			if(soc.IsBound)
			{
				soc.Shutdown(SocketShutdown.Both);
				soc.Close();
			}//--end of soc.isbound
		}//--end of Close()

		/// <summary>private method to parse threat description.</summary>
		private void parseThreatDesc(string threatDesc, ScanResult.ThreatInfo threatInfo)
		{
			int index = -1;
			
			threatInfo.violationName = threatDesc;
			threatInfo.threatCategory = "";
			
			if ((index = threatDesc.IndexOf('|')) == -1)
			{
				return;
			}
			threatInfo.violationName = threatDesc.Substring(0, index);
			
			if((index = threatDesc.IndexOf(" NonViralThreat=", index)) == -1)
			{
				return;
			}
			threatInfo.threatCategory = threatDesc.Substring(index + " NonViralThreat=".Length);
		}
	}//-END OF CC LASS :):):):)..........haha ..proper java indentataion....terminology match ho raha ha :D
}
