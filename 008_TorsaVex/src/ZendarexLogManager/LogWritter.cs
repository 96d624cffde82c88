/*
 * Appends one time-stamped line to a log file of the desktop components. The files lie in the
 * working folders that the installer creates under the parent of the user's application data
 * folder: Garvidor\SoltarexComponents\<directory>\<file>. Logging never breaks its caller: a line
 * that cannot be written is dropped.
 */
using System;
using System.IO;

namespace ZendarexClaimsGold.ZendarexLogManager
{
	public static class LogWritter
	{
		private static readonly object m_Lock = new object();

		public static void WriteMessage(string message, string directoryName, string fileName)
		{
			try
			{
				string userPath = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
				string logDirectory = Path.Combine(userPath, @"Garvidor\SoltarexComponents", directoryName);
				lock (m_Lock)
				{
					Directory.CreateDirectory(logDirectory);
					File.AppendAllText(Path.Combine(logDirectory, fileName),
						string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, message, Environment.NewLine));
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
