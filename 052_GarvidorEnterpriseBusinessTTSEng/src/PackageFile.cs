/*
 * Opens the zip package named PackageName in the Models folder under DataDirectory and reads one
 * named entry from it into a new ProjectFile. It throws TTSEngineException when the package or the
 * entry is missing.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Garvidor.Enterprise.Business.TTSEngine
{
	/// <summary>
	/// Summary description for PackageFile.
	/// </summary>
	public class PackageFile
	{
		protected string packageName;
		protected string dataDirectory;
		
		public PackageFile(string dataDirectory, string PackageName)
		{
			this.dataDirectory = dataDirectory;
			packageName = PackageName;
		}

		public string DataDirectory
		{
			get { return dataDirectory; }
			set { dataDirectory = value; }
		}

        public string PackageName
        {
            get { return packageName; }
        }

		public ProjectFile GetProjectFile(string ProjectReference)
		{
			// DataDirectory is read on each call, so setting it later changes where packages are
			// looked for; for example, C:\data and Std give C:\data\Models\Std.ZIP on Windows.
			string packageFilename =
				DataDirectory + Path.DirectorySeparatorChar + "Models" + Path.DirectorySeparatorChar + PackageName + ".ZIP";

			if (!File.Exists(packageFilename))
				throw new TTSEngineException("Could not find package file " + packageFilename);

			ZipFile packageFile = new ZipFile(packageFilename);
			// The finally closes the zip on success and also when the entry is missing or
			// deserializing fails; the using block disposes the entry stream first.
			try
			{
				ZipEntry entry = packageFile.GetEntry(ProjectReference);
				if (entry == null)
					throw new TTSEngineException("Could not find project file " + ProjectReference + " in package " + packageFilename);

				ProjectFile projectFile = new ProjectFile();

				using (Stream projFileStream = packageFile.GetInputStream(entry))
				{
					projectFile.Deserialize(projFileStream);
				}

				return projectFile;
			}
			finally
			{
				packageFile.Close();
			}
		}
	}
}
