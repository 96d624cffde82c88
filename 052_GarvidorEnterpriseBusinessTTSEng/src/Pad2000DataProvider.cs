/*
 * Reads two files from the PROG folder under the data directory. The text definition file is
 * parsed once into a cached map from bracketed section headers to their lines, which the section
 * queries fill on first use. The binary user list is read afresh on every call into Zone99Record
 * objects.
 */
using System;
using System.Collections;
using System.IO;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Summary description for Pad2000DataProvider.
	/// </summary>
	public class Pad2000DataProvider
	{
		private const string STANDARDLIST_FILE ="NSP1.DEF";
		private const string USERLIST_FILE = "NSPAUSW.LST";
		private const string PROG_SUBDIR = "PROG";

		private Hashtable standardOperations = null;
		private string dataDirectory = null;

		public Pad2000DataProvider(string DataDirectory)
		{
			dataDirectory = DataDirectory;
		}

		/// <summary>
		/// Example: a data directory of C:\pad gives C:\pad\PROG\NSP1.DEF on Windows.
		/// </summary>
		private string StandardFilename
		{
			get
			{
				return
					Path.Combine(dataDirectory, PROG_SUBDIR)
					+ Path.DirectorySeparatorChar
					+ STANDARDLIST_FILE;
			}
		}

		private string UserFilename
		{
			get
			{
				return
					Path.Combine(dataDirectory, PROG_SUBDIR)
					+ Path.DirectorySeparatorChar
					+ USERLIST_FILE;
			}
		}

		public string[] GetZone99StandardSections()
		{
			ArrayList sections = new ArrayList();

			ReadZone99StandardRecords();

			foreach (string key in standardOperations.Keys)
				sections.Add(key);

			return (string[])sections.ToArray(typeof(string));
		}

		/// <summary>
		/// The section name must match a header exactly as stored, brackets included, such as one
		/// returned by GetZone99StandardSections.
		/// </summary>
		public string[] GetDescriptionsForSection(string section)
		{
			ArrayList descriptions = null;

			ReadZone99StandardRecords();

			descriptions = standardOperations[section] as ArrayList;
			return (string[])descriptions.ToArray(typeof(string));
		}

		private void ReadZone99StandardRecords()
		{
			// The check outside the lock skips locking once loaded, and the repeat inside stops
			// two threads from both parsing. The table is built in a local and published only when
			// complete.
			if (standardOperations != null)
				return;

			ArrayList records = new ArrayList();

			lock (this) 
			{
				if (standardOperations != null)
					return;

				Hashtable operations = new Hashtable();
				using (StreamReader reader = new StreamReader(StandardFilename))
				{
					string lastDes = null;
					ArrayList section = null;

					string line = null;
					while ((line = reader.ReadLine()) != null)
					{
						// Header lines are stored whole, brackets included, and lines before the
						// first header are ignored. A header followed straight by another header
						// is dropped, while one followed only by blank lines is kept with an empty
						// list. A repeated header makes Hashtable.Add throw.
						if (line.StartsWith("[")) // Beginning of a new section
						{
							if (lastDes != null && section != null )
							{
								operations.Add(lastDes, section);
								lastDes = line;
								section = null;
							}
							else
								lastDes = line;
						}
						else if (lastDes != null)
						{
							if (section == null)
								section = new ArrayList();
								
							if (line.Trim().Length > 0)
								section.Add(line);
						}
					}

					if (lastDes != null && section != null )
						operations.Add(lastDes, section);

					reader.Close();
				}

				standardOperations = operations;
			}
		}
		
		public Zone99Record[] ReadZone99UserRecords()
		{
			ArrayList records = new ArrayList();

			lock (this) 
			{
				using (FileStream iFile = new FileStream(UserFilename, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					using (BinaryReader operationList = new BinaryReader(iFile))
					{
						// The file starts with a 16-bit record count. A record whose Read returns
						// false is skipped and the loop moves on, and a count of zero or below
						// yields an empty array.
						short size = operationList.ReadInt16();
						for(int i = 0; i < size; i++)
						{
							Zone99Record record = new Zone99Record();
							if (record.Read(operationList))
								records.Add(record);
						}
					
						operationList.Close();
					}
				}
			}

			return (Zone99Record[])records.ToArray(typeof(Zone99Record));
		}
	}
}
