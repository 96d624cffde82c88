using System.IO;
using Garvidor.Common.Persistence;
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Extension to VistaPersistence to support 
	/// read-only access to the TTSCore database.
	/// </summary>
	public class TTSCorePersistence : VistaPersistence
	{
		string directory;

		/// <summary>
		/// Constructor for TTSCorePersistence
		/// </summary>
		/// <param name="directory">Name of dataset directory</param>
		public TTSCorePersistence(string directory) : base(GetConnectionString(directory))
		{
			this.directory = directory;
			if ( !File.Exists(DBFilename))
			{
				throw new FileNotFoundException("No TTS vista database to open", DBFilename);
			}
		}

		public string DBFilename
		{
			get
			{
				return directory + @"\TTSCore.vdb";
			}
		}
		private static string GetConnectionString(string directory)
		{
			return "DATASOURCE=" + directory + @"\TTSCore.vdb;AccessMode=Local;Cypher=None;Exclusive=False;ReadOnly=True;";
		}
	}
}
