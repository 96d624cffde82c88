/*
 * Gates writes to System.Diagnostics.Trace by one process-wide TraceLevel that starts at Off, and
 * tags each message with its level name as the category. Enter and exit tracing, active only at
 * Verbose, reads the call stack to name the calling method and its parameters. It writes
 * Type.Method(params){ on entry and }Type.Method(params) on exit. TraceFlow returns a struct whose
 * Dispose writes the exit line, so a using block brackets the method around it.
 */
using System;
using System.Reflection;
using System.Diagnostics;

namespace Garvidor.Common
{

	/// <summary>
	/// Summary description for AxTrace.
	/// </summary>
	public class AxTrace
	{
		/// <summary>
		/// Checks use &gt;=, relying on the order Off &lt; Error &lt; Warning &lt; Info &lt;
		/// Verbose. Setting Info enables error, warning and info output but not verbose output.
		/// </summary>
		private static TraceLevel m_TraceLevel = TraceLevel.Off;

		public static void SetTraceLevel(TraceLevel NewLevel)
		{
			m_TraceLevel = NewLevel;
		}

		public static void TraceException(Exception eException)
		{
			if (m_TraceLevel >= TraceLevel.Error)
				System.Diagnostics.Trace.Write(eException, TraceLevel.Error.ToString());
		}

		// Write an exception from this class - don't want to create an instance of an exception within this class.
		public static void TraceException(string ExceptionMessage)
		{
			if (m_TraceLevel >= TraceLevel.Error)
				System.Diagnostics.Trace.Write(ExceptionMessage, TraceLevel.Error.ToString());
				
		}

		public static void Trace(string Message)
		{
			if (m_TraceLevel >= TraceLevel.Info)
				TraceInformation(Message);
		}

		public static void TraceWarning(string Warning)
		{
			if (m_TraceLevel >= TraceLevel.Warning)
				System.Diagnostics.Trace.Write(Warning, TraceLevel.Warning.ToString());
		}

		public static void TraceInformation(string Message)
		{
			if (m_TraceLevel >= TraceLevel.Info)
				System.Diagnostics.Trace.Write(Message, TraceLevel.Info.ToString());
		}

		public static void TraceMessage(string Message)
		{
			if (m_TraceLevel >= TraceLevel.Info)
				TraceInformation(Message);
		}

		public static void TraceMessage(string Message, params object[] args)
		{
			if (m_TraceLevel >= TraceLevel.Info)
				TraceInformation(String.Format(Message, args));
		}

		public static void TraceVerbose(string Message)
		{
			if (m_TraceLevel >= TraceLevel.Verbose)
				System.Diagnostics.Trace.Write(Message, TraceLevel.Verbose.ToString());
		}

		public struct TraceFlowHelper : IDisposable
		{
			public void Dispose()
			{
				AxTrace.TraceExitAt(null, 2);
			}
		}

		public static TraceFlowHelper TraceFlow()
		{
			// A skip of 2 passes over TraceEnterAt and this method, landing on the method that
			// called TraceFlow. Dispose also uses 2, reaching past TraceExitAt and Dispose to the
			// method that holds the using block.
			TraceEnterAt(2);
			return new TraceFlowHelper();
		}

		public static void TraceEnter()
		{
			TraceEnterAt(2);
		}

		private static void TraceEnterAt(int skipFrames)
		{
			// Checked before a StackFrame is built, so disabled tracing does no stack walking.
			if (m_TraceLevel < TraceLevel.Verbose) return;

			try
			{
				StackFrame oCallStackFrame = new StackFrame(skipFrames, true);

				string sMethod = oCallStackFrame.GetMethod().Name;
				string sTypeName = oCallStackFrame.GetMethod().DeclaringType.Name;
				string sParams = ParametersToString(oCallStackFrame.GetMethod().GetParameters());
				TraceVerbose(String.Format("{0}.{1}({2}){3}", sTypeName, sMethod, sParams, "{"));
			}
			catch (Exception e)
			{
				// Failures while reading the frame, such as a null DeclaringType, are written as
				// errors instead of escaping into the traced method.
				TraceException(e);
			}
		}

		public static void TraceExit()
		{
			if (m_TraceLevel < TraceLevel.Verbose) return;

			TraceExitAt(null, 2);
		}

		public static void TraceExit(string OutputMessage)
		{
			TraceExitAt(OutputMessage, 2);
		}

		private static void TraceExitAt(string OutputMessage, int skipFrames)
		{
			if (m_TraceLevel < TraceLevel.Verbose) return;

			try
			{
				StackFrame oCallStackFrame = new StackFrame(skipFrames, true);
				string sMethod = oCallStackFrame.GetMethod().Name;
				string sTypeName = oCallStackFrame.GetMethod().DeclaringType.Name;
				string sParams = ParametersToString(oCallStackFrame.GetMethod().GetParameters());
				
				if (OutputMessage != null)
					TraceVerbose(String.Format("{0}{1}.{2}({3}) - {4}", "}", sTypeName, sMethod, sParams, OutputMessage));
				else
					TraceVerbose(String.Format("{0}{1}.{2}({3})", "}", sTypeName, sMethod, sParams));
			}
			catch (Exception e)
			{
				TraceException(e);
			}
		}

		private static string ParametersToString(ParameterInfo[] piInfo)
		{		
			string strTemp = "";
			for (int i = 0; i < piInfo.Length; i++)
			{
				// Builds text such as "System.Int32 count, System.String name". An empty parameter
				// list gives an empty string.
				strTemp += piInfo[i].ParameterType.ToString()+" ";
				strTemp += piInfo[i].Name;
				if (i != (piInfo.Length - 1))
					strTemp += ", ";
			}
			return strTemp;
		}
	}
}
