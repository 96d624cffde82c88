/*
 * Loads fixed-width records from a text stream into typed record objects held in a list.
 * LoadFromStream runs three steps in a fixed order over memory streams the instance owns:
 * CleanStream copies every line into fullStream with tabs turned to spaces and padded to 128
 * characters, BuildStreamList sends lines starting with "X" to inputStream and all other lines to
 * outputStream, and DisassembleStreams groups each stream's lines into containers. Each container
 * whose record type is known is then created through reflection, loaded and added to XRecords.
 * GetXRecordByType looks up results after a load.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Collections;

using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Mappers
{
	/// <summary>
	/// Carries a message and, optionally, the exception that caused it, passing both to the base
	/// exception.
	/// </summary>
	public class XRecordMapperException : Garvidor.Common.BaseException
	{
		public XRecordMapperException(string message, Exception e)
			: base(message, e)
		{
		}
		public XRecordMapperException(string message)
			: base(message)
		{
		}
	}

	
	#region public class XRecTransform : IDisposable
	public class XRecTransform : IDisposable
	{
		#region Lets have some constants
		// Module constants
		private const int MAXLINELENGTH=128; // Max length of a line as per XRecord spec
		// Error constants
		private const int ERR_NONE				=0; // No error
		private const int ERR_FILEDOESNOTEXIST	=1; // File does Not Exist
		private const int ERR_INVALIDBLOCK		=2; // Invalid Block Type
		private const int ERR_NOBYTESREAD		=3; // No Bytes have been read from stream
		private const int ERR_NILSTREAM			=4; // No Stream Initialised
		private const int ERR_INDEXOUTOFBOUNDS	=5; // Index Out of bounds
		private const int ERR_NO99RECORD		=6; // EOB - but No 99 BLOCK as last block
		private const int ERR_NO03RECORD		=7; // SOB - but no 03 block as first block
		private const int ERR_INVALIDSTARTMIDDLEENDID = 8; // EOB - but invalid start-of-block, middle-of-block ,end-of-block id
		private const int ERR_UNKNOWNBLOCKTYPE	=9; // EOB - but unknown block type

		private const string MN_MAILMESSAGE="MAILMAILMA"; // Mail message header constant
		private const string MN_MAILUPDATE="MAILMAILUP"; // Mail Update header constant

		// Transaction Code Constants used to set the transaction type
		private const string MT_STANDARD="00"; // standard transaction - no designator
		#endregion
		// Instance Variables
		private ArrayList m_XRecords;
		#region Private Stream Variables

		private StreamReader sr;     // input stream reader
		private Stream fullStream;	// Standard ANSI memory stream
		private Stream inputStream;	// Stream that takes raw X records
		private Stream outputStream;	// Stream that takes Update and Mailmessage header

		#endregion

		// Object disposal variable
		private bool disposed;		// set if object to be destroyed
		#region Private Properties

		private XRecordMapTypeEnum mapType = XRecordMapTypeEnum.LanteTro;
		private XRecordMapOptionsEnum mapOptions = XRecordMapOptionsEnum.UseUKModelOptions;

		#endregion

		#region public XRecTransform(XRecordMapTypeEnum MapType, XRecordMapOptionsEnum MapOptions)
		/// <summary>
		/// Chains to the parameterless constructor first so the streams and record list exist
		/// before the map type and options replace their defaults.
		/// </summary>
		public XRecTransform(XRecordMapTypeEnum MapType, XRecordMapOptionsEnum MapOptions) : this() 
		{
			this.mapType = MapType;
			this.mapOptions = MapOptions;
		}
		#endregion

		#region public XRecTransform()
		public XRecTransform()
		{
			this.fullStream= new MemoryStream();
			this.inputStream = new MemoryStream();
			this.outputStream = new MemoryStream();
			this.m_XRecords = new ArrayList();
		}
		#endregion

		#region Load From Methods Section

		#region public void LoadFromDocument(AssessmentDocument doc)
		public void LoadFromDocument(AssessmentDocument doc)
		{
		}
		#endregion

		#region public void LoadFromStream(Stream stream)
		public void LoadFromStream(Stream stream)
		{
			// Default to Windows-1252
			LoadFromStream(stream, Encoding.GetEncoding("Windows-1252"));
		}
		#endregion

		#region public void LoadFromStream(Stream stream, Encoding encoding)
		public void LoadFromStream(Stream stream, Encoding encoding)
		{
			// The record list is cleared and the memory streams, created once in the
			// constructor, are emptied before each load.
			m_XRecords.Clear();
			this.fullStream.SetLength(0);
			this.inputStream.SetLength(0);
			this.outputStream.SetLength(0);
			// This reader covers only the caller's stream; BuildStreamList later replaces it with
			// a reader over fullStream.
			this.sr = new StreamReader(stream, encoding);
			CleanStream();
			BuildStreamList();
			DisassembleStreams();
		}
		#endregion

		#endregion

		#region Assembly Parsing Methods Section
		#region private void CleanStream()
		private void CleanStream() // Tidies and pads each line in the stream
		{
			StreamWriter sw;
			string strLine;

			// The writer is flushed but not disposed, which keeps fullStream open for
			// BuildStreamList to read back.
			sw = new StreamWriter(this.fullStream);
			while((strLine=this.sr.ReadLine()) != null)
			{
				strLine = strLine.Replace("\t"," ");
				strLine = strLine.PadRight(MAXLINELENGTH, ' ');
				sw.WriteLine(strLine);
			}
			// Without this flush, buffered text would not yet be in fullStream when
			// BuildStreamList reads it.
			sw.Flush();
		}
		#endregion

		#region private void BuildStreamList()
		private void BuildStreamList()
		{
			StreamWriter inswr = new StreamWriter(this.inputStream);
			StreamWriter outswr = new StreamWriter(this.outputStream);
			string strLine = null;
			long offset = 0;
			// Rewinds fullStream, which CleanStream left at its end, so reading starts at the
			// first line.
			this.fullStream.Position = 0;
			this.sr = new StreamReader(this.fullStream);
			this.fullStream.Seek(0,SeekOrigin.Begin);
			while((strLine = this.sr.ReadLine()) != null)
			{
				// Lines from CleanStream are at least 128 characters, so only longer lines reach
				// this branch; they are cut to 128 characters and the stream offset advances by
				// 128.
				if (strLine.Length > MAXLINELENGTH)
				{
					strLine = strLine.Substring(0, MAXLINELENGTH) + "\n";
					offset += MAXLINELENGTH;
					this.fullStream.Seek(offset,SeekOrigin.Begin);
				}
				// Because every line was padded, every line that does not start with "X" is
				// non-empty and goes to outputStream.
				if (strLine.StartsWith("X"))
				{
					inswr.WriteLine(strLine);
					// Flushing after each line puts all text into the memory stream before
					// DisassembleStreams rewinds and reads it.
					inswr.Flush();
				}
				else if(strLine.Length > 0)
				{
					outswr.WriteLine(strLine);
					outswr.Flush();
				}
			}

		}
		#endregion

		#region private void DisassembleStreams()
		private void DisassembleStreams()
		{
			string strLine = null;

			inputStream.Position = 0;
			StreamReader inSR = new StreamReader(this.inputStream);
			ArrayList alstHeaderContainers = new ArrayList();
			XRecordContainer xrcHeader = null;

			while((strLine = inSR.ReadLine()) != null)
			{
                // A line starting with "19" is joined to the current container; one seen before
                // any container exists falls to the next test instead.
                if (strLine.StartsWith("19") && xrcHeader != null)
                {
                    xrcHeader.AppendLine(strLine);
                }
                else if (strLine.Trim().Length > 2)
                {
                    // A new container starts for any line whose trimmed length exceeds 2, so an
                    // input line trimming to "X1" is dropped.
                    xrcHeader = new XRecordContainer(strLine, this.mapType, this.mapOptions);
                    alstHeaderContainers.Add(xrcHeader);
                }
			}
			outputStream.Seek(0,SeekOrigin.Begin);
			StreamReader outSR = new StreamReader(this.outputStream);
			XRecordContainer xrcTemp = null;

			while((strLine = outSR.ReadLine()) != null)
			{
                if (strLine.StartsWith("19") && xrcTemp != null)
                {
                    xrcTemp.AppendLine(strLine);
                }
                else if (strLine.Trim().Length >= 2)
                {
                    xrcTemp = new XRecordContainer(strLine, this.mapType, this.mapOptions);
                    alstHeaderContainers.Add(xrcTemp);
                }
			}

			// Containers from inputStream are processed before those from outputStream, so records
			// keep that order in XRecords; containers with no record type are skipped.
			foreach(XRecordContainer cont in alstHeaderContainers)
			{
				if (cont.XRecType != null)
				{
					XRecordBase xrbTemp = null;
					bool bNPInd;

					if (cont.XRecType.Name.Equals("XRecord_XDollar"))
					{
						// The character at offset 110 of the record data being "M" sets the flag
						// passed to the constructor, so that type needs a constructor taking one
						// bool.
						bNPInd = cont.XRecData.Substring(110,1).Equals("M");
						xrbTemp = (XRecordBase)Activator.CreateInstance(cont.XRecType, new object[]{bNPInd});
						xrbTemp.Load(cont.XRecData);
						m_XRecords.Add(xrbTemp);
					}
					else
					{
						xrbTemp = (XRecordBase)Activator.CreateInstance(cont.XRecType);
						xrbTemp.Load(cont.XRecData);
						m_XRecords.Add(xrbTemp);
					}
				}
			}
		}
		#endregion

		#endregion

		#region Properties
		/// <summary>
		/// Returns the live list, which LoadFromStream clears and refills.
		/// </summary>
		public ArrayList XRecords
		{
			get {return this.m_XRecords;}
		}

		#endregion

		#region internal XRecordBase GetXRecordByType(Type xrType)

		/// <summary>
		/// Returns the first record that is an instance of the given type or a subclass of it, in
		/// load order, or null if none match.
		/// </summary>
		internal XRecordBase GetXRecordByType(Type xrType)
		{
			foreach (XRecordBase xrItem in this.m_XRecords)
			{
				if (xrType.IsInstanceOfType(xrItem))
					return (xrItem);
			}
			return (null);
		}

		#endregion


		#region IDisposable Implementation
		/// <remarks>
		///
		/// Implement IDisposable.
		///
		/// </remarks>

		public void Dispose()
		{
			// Passing true marks an explicit call, and suppressing finalization skips the
			// finalizer for an object already cleaned up.
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>

		protected virtual void Dispose( bool disposing )
		{
			// The disposed flag makes repeated calls do the cleanup step only once.
			if ( !disposed )
			{
				if ( disposing )
				{
				}

			}
			disposed = true;
		}
		#endregion


	}
	#endregion
}
