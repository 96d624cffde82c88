/*
 * Abstract trace listener that writes filtered trace lines to one file per day, and can also write
 * exception entries to a per-day XML file. A subclass must call ConfigureListener before anything
 * is written, since the listener stays inactive until then. Each category string is parsed into a
 * TraceLevel and compared with the current level. Files are reopened whenever the calendar day
 * changes. After Dispose, the writers are closed and every public member throws
 * ObjectDisposedException.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using System.Security;

namespace Garvidor.Common
{
	/// <summary>
	/// Trace listener that writes trace output and exceptions to daily log files.
	/// </summary>
	public abstract class LogFileTraceListener : TraceListener
	{
		/// <summary>
		/// Subfolder under each day's folder that holds the XML exception files.
		/// </summary>
		private static string EXCEPTION_DIR = @"\Exceptions";
		private static string EXCEPTION_START_TAG = @"<exceptions>";
		/// <summary>
		/// The closing root tag is rewritten after every entry, so the file stays a closed XML
		/// document after each flush. Its length plus 2 (for the line break) is the distance the
		/// writers seek back.
		/// </summary>
		private static string EXCEPTION_END_TAG = @"</exceptions>";

		#region Member Variables
		private StreamWriter m_ExceptionWriter = null;
		private StreamWriter m_TraceWriter = null;

		private FileStream m_ExceptionStream = null;
		private FileStream m_TraceStream = null;

		/// <summary>
		/// Off until ConfigureListener sets it, so nothing passes the level check before then.
		/// </summary>
		private TraceLevel m_CurrentLevel = TraceLevel.Off;
		private string m_OutputDirectory = null;
		private bool m_LogErrorsSeparately = true;

		private string m_TraceFileName = null;
		private string m_ExceptionFileName = null;
		/// <summary>
		/// Set only by ConfigureListener and cleared by Dispose; ShouldWrite and WriteException
		/// refuse output while it is false.
		/// </summary>
		private bool m_IsActive = false;

		/// <summary>
		/// Day of the currently open exception file; a different current day makes
		/// SetupExceptionFile reopen the file in the new day's folder.
		/// </summary>
		private DateTime m_ExceptionFileDate = DateTime.Now.Date; 
		private DateTime m_TraceFileDate = DateTime.Now.Date;

		private bool m_disposed = false;
		#endregion

		public TraceLevel ListenerLevel
		{
			get
			{
				this.EnsureNotDisposed();
				return m_CurrentLevel;
			}
			set
			{
				this.EnsureNotDisposed();
				m_CurrentLevel = value;
			}
		}

		public LogFileTraceListener() 
		{						
		}

		/// <summary>
		/// Activates the listener; the constructor sets nothing, so output is dropped until a
		/// subclass calls this.
		/// </summary>
		protected void ConfigureListener(string OutputDirectory, TraceLevel InitialLevel, bool LogErrorsSeparately)
		{
			this.EnsureNotDisposed();
			m_LogErrorsSeparately = LogErrorsSeparately;
			m_OutputDirectory = OutputDirectory;
			m_CurrentLevel = InitialLevel;
			m_IsActive = true;
		}

		private TraceLevel StringToTraceLevel(string InputString)
		{
			TraceLevel level = TraceLevel.Error;
			try
			{
				// Case-insensitive parse, so "warning" gives Warning; an unknown or null string
				// throws and falls back to Error.
				level = (TraceLevel)Enum.Parse(typeof(TraceLevel), InputString, true);
			}
			catch
			{
				// Do nothing, return TraceLevel.Error
			}
			return level;
		}

		private bool ShouldWrite(string InputLevel)
		{
			bool retVal = false;
			try
			{
				// TraceLevel runs Off=0, Error=1, Warning=2, Info=3, Verbose=4. At level Warning,
				// an "Error" category (1) passes but "Info" (3) is dropped.
				retVal = (StringToTraceLevel(InputLevel) <= m_CurrentLevel);		
				retVal &= m_IsActive;				
			}
			catch
			{
				// Bad input, so ignore it.
			}
			return retVal;
		}

		private string GetDateDir()
		{
			// Day, month and four-digit year with no separators, used as the name of the per-day
			// folder.
			return DateTime.Now.ToString("ddMMyyyy");
		}

		private void SetupExceptionFile()
		{
			if ((m_ExceptionWriter == null) || (m_ExceptionFileDate.Date != DateTime.Now.Date))
			{
				// No file is open, or date has changed
				string directoryName = string.Format(@"{0}\{1}\{2}", m_OutputDirectory, GetDateDir(), EXCEPTION_DIR);
				if (!Directory.Exists(directoryName))
				{
					// The directory doesn't exist, so create it.
					Directory.CreateDirectory(directoryName);
				}					
				// Process and AppDomain ids keep concurrent processes and domains apart; process
				// 1234 in domain 1 writes "1234_1_Exceptions.xml".
				m_ExceptionFileName = string.Format(@"{0}\{1}_{2}_Exceptions.xml", directoryName, Process.GetCurrentProcess().Id, AppDomain.CurrentDomain.Id);
				// Closes the previous day's writer before the fields are replaced.
				if (m_ExceptionWriter != null)
					m_ExceptionWriter.Close();
				m_ExceptionStream = new FileStream(m_ExceptionFileName, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
				m_ExceptionWriter = new StreamWriter(m_ExceptionStream);
				m_ExceptionFileDate = DateTime.Now.Date;

				// Write to the new file
				m_ExceptionWriter.WriteLine(EXCEPTION_START_TAG);
				// Writes an empty root so that the first entry can seek back over the end tag.
				m_ExceptionWriter.WriteLine(EXCEPTION_END_TAG);
				// Flushing moves the buffered tags into the stream, so BaseStream.Position sits
				// after the end tag when WriteException seeks from SeekOrigin.Current.
				m_ExceptionWriter.Flush();
			}
		}

		private void SetUpTraceFile()
		{
			if ((m_TraceWriter == null) || ((m_TraceFileDate.Date != DateTime.Now.Date)))
			{
				// No file is open, or date has changed.
				string directoryName = string.Format(@"{0}\{1}", m_OutputDirectory, GetDateDir());
				if (!Directory.Exists(directoryName))
				{
					// The directory doesn't exist, so create it.
					Directory.CreateDirectory(directoryName);
				}
				// Same naming as the exception file, but placed directly in the day folder.
				m_TraceFileName = string.Format(@"{0}\{1}_{2}_Trace.trc", directoryName, Process.GetCurrentProcess().Id, AppDomain.CurrentDomain.Id);
				if (m_TraceWriter != null)
					m_TraceWriter.Close();
				m_TraceStream = new FileStream(m_TraceFileName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
				// Positions at the end, so an existing trace file for this name is appended to
				// rather than overwritten.
				m_TraceStream.Seek(0, SeekOrigin.End);
				m_TraceWriter = new StreamWriter(m_TraceStream);
				m_TraceFileDate = DateTime.Now.Date; 
			}
		}

		private void WriteException(Exception e_Exception)
		{
			if (!m_IsActive) return;

			if (m_LogErrorsSeparately)
			{
				// The exception writer is opened only when separate logging is on; the XML writes
				// below are guarded by the same flag because the writer may otherwise be null.
				SetupExceptionFile();
			}
			SetUpTraceFile();
		
			if (m_IsActive)
			{
				if (m_LogErrorsSeparately)
				{
					// Step back over the closing tag and its line break so it can be rewritten after the new entry
					m_ExceptionWriter.BaseStream.Seek(-1 * (EXCEPTION_END_TAG.Length + 2) , SeekOrigin.Current);
					m_ExceptionWriter.WriteLine(@"<exception>");
					m_ExceptionWriter.WriteLine(string.Format(@"<message>{0}</message>", SecurityElement.Escape(e_Exception.Message)));
					m_ExceptionWriter.WriteLine(string.Format(@"<stackTrace>{0}</stackTrace>", SecurityElement.Escape(e_Exception.StackTrace)));
					m_ExceptionWriter.WriteLine(string.Format(@"<machinetime>{0}</machinetime>", DateTime.Now.ToString()));
					m_ExceptionWriter.WriteLine(string.Format(@"<source>{0}</source>", SecurityElement.Escape(e_Exception.Source)));
					if (e_Exception.InnerException != null)
						m_ExceptionWriter.WriteLine(string.Format(@"<innerexception>{0}</innerexception>", SecurityElement.Escape(e_Exception.InnerException.ToString())));
					if (e_Exception is BaseException)
					{
						m_ExceptionWriter.WriteLine(string.Format(@"<module>{0}</module>", (e_Exception as BaseException).Module));
						m_ExceptionWriter.WriteLine(string.Format(@"<function>{0}</function>", (e_Exception as BaseException).Function));
					}
					m_ExceptionWriter.WriteLine(@"</exception>");
					// Restores the closing tag that the seek stepped over.
					m_ExceptionWriter.WriteLine(EXCEPTION_END_TAG);
					// Flushes so the next seek starts from the end of this entry.
					m_ExceptionWriter.Flush();
				}

				// One timestamp is captured so that every line of this exception carries the same
				// time.
				string dateTimeFormat = DateTime.Now.ToString();
				m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Message: {1}", dateTimeFormat , e_Exception.Message));
				m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Stack Trace: {1}", dateTimeFormat, e_Exception.StackTrace));
				m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Source: {1}", dateTimeFormat, e_Exception.Source));
				if (e_Exception.InnerException != null)
					m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Inner Exception: {1}", dateTimeFormat , e_Exception.InnerException.ToString()));
				if (e_Exception is BaseException)
				{
					m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Module: {1}", dateTimeFormat, (e_Exception as BaseException).Module));
					m_TraceWriter.WriteLine(string.Format("{0} : [ERROR] Function: {1}", dateTimeFormat, (e_Exception as BaseException).Function));
				}
				m_TraceWriter.Flush();
			}
		}

		/// <summary>
		/// Records only the message text as an XML entry; it is reached from Write(string, string)
		/// after ShouldWrite has already checked that the listener is active.
		/// </summary>
		private void WriteExceptionMessage(string Message)
		{
			if(m_LogErrorsSeparately)
			{
				SetupExceptionFile();
				m_ExceptionWriter.BaseStream.Seek(-1 * (EXCEPTION_END_TAG.Length + 2) , SeekOrigin.Current);
				m_ExceptionWriter.WriteLine(@"<exception>");
				m_ExceptionWriter.WriteLine(string.Format(@"<message>{0}</message>", SecurityElement.Escape(Message)));
				m_ExceptionWriter.WriteLine(@"</exception>");
				m_ExceptionWriter.WriteLine(EXCEPTION_END_TAG);
				m_ExceptionWriter.Flush();
			}
		}	

		/// <summary>
		/// Produces "time : [CATEGORY] message" with the category upper-cased, so "warning" becomes
		/// [WARNING].
		/// </summary>
		private void WriteLineToTrace(string Message, string Category)
		{
			SetUpTraceFile();

			// Reached from Write with a null category, which still passes ShouldWrite as Error
			// level.
			if (Category == null)
				Category = "UNKNOWN";
			string outputMessage = string.Format("{0} : [{2}] {1}", DateTime.Now.ToString(), Message, Category.ToUpper());
			m_TraceWriter.WriteLine(outputMessage);
			m_TraceWriter.Flush();		
		}

		/// <summary>
		/// Exceptions go to WriteException, which always tags them ERROR regardless of category.
		/// Other objects are logged as their ToString text, and a null object is ignored.
		/// </summary>
		public override void Write(object o, string category)
		{
			this.EnsureNotDisposed();
			if (o == null || !ShouldWrite(category))
				return;
			
			if (o is Exception)
				WriteException(o as Exception);
			else 
				WriteLineToTrace("Unhandled object type: " + o.ToString(), category);		
		}

		public override void Write(string message , string category)
		{
			this.EnsureNotDisposed();
			if (!ShouldWrite(category))
				return;

			// Error-level messages, including those with unparseable categories, go to the XML
			// file as well as to the trace file.
			if (m_LogErrorsSeparately && (StringToTraceLevel(category) == TraceLevel.Error))			
				WriteExceptionMessage(message);

			WriteLineToTrace(message , category);		
		}

		/// <summary>
		/// Uncategorised output counts as Verbose, so it appears only when ListenerLevel is
		/// Verbose.
		/// </summary>
		public override void Write(string message)
		{
			this.EnsureNotDisposed();
			Write(message,TraceLevel.Verbose.ToString());
		}

		public override void Close()
		{
			this.Dispose(true);		
		}

		/// <summary>
		/// WriteLine maps onto Write because WriteLineToTrace always ends its own line.
		/// </summary>
		public override void WriteLine(object o)
		{
			this.EnsureNotDisposed();
			Write(o, TraceLevel.Verbose.ToString());
		}

		public override void WriteLine(string message)
		{
			this.EnsureNotDisposed();
			WriteLine(message , TraceLevel.Verbose.ToString());
		}

		public override void WriteLine(object o, string category) 
		{
			this.EnsureNotDisposed();
			Write(o , category);
		}

		public override void WriteLine(string message, string category)
		{
			this.EnsureNotDisposed();
			Write(message, category);
		}

		#region IDisposable Members

		/// <summary>
		/// The Dispose method has been called (it's being destroyed)
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{        
			// Repeated calls skip the cleanup and only reach the base class.
			if(!m_disposed)
			{
				if(disposing)
				{
					// Release our references.
					if(m_ExceptionWriter != null)
					{
						// Disposing a StreamWriter also closes the FileStream it wraps.
						m_ExceptionWriter.Dispose();
					}

					if (m_TraceWriter != null)
					{
						m_TraceWriter.Dispose();
					}
				}

				// Set on both the disposing and non-disposing paths, so no further output is
				// accepted.
				m_IsActive = false;
				m_disposed = true;
			}

			base.Dispose(disposing);
		}

		// Ensures that methods are not called after Dispose has been called on this object.
		public void EnsureNotDisposed()
		{
			// Each public member calls this first, so use after Close or Dispose throws.
			if(m_disposed)
			{
				throw new ObjectDisposedException("LogFileTraceListener");
			}
		}

		#endregion
	}
}
