/*
 * Builds the local folder layout for the current user under
 * CommonApplicationData\Garvidor\ZendarexEnterprise3, and most of its getters create the folder
 * they return. The user folder is named from the current user's role OBID, or a fixed fallback
 * name when that is not available. Job, filter, image, attachment, mail and output paths are built
 * below it. Assigning CurrentUser runs CreateFilters. That method makes one folder for each filter
 * id, named by its four-digit hex id, and copies an embedded PNG into each folder that lacks one.
 */
using System;
using Garvidor.Common;
using System.IO;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
	/// <summary>
	/// Summary description for UserDirectory.
	/// </summary>
	public class UserDirectory
	{
        /// <summary>
        /// Not in m_directories, so CreateFilters makes no folder for it.
        /// </summary>
        public const int DATA_MIGRATION     = 0x1020;

        /// <summary>
        /// Filter ids become folder names as four hex digits, for example 0x102B becomes "102B".
        /// </summary>
        public const int ORIGINALS_FILTER =	0x102A;
		public const int LIVE_FILTER =		0x102B;
		public const int HISTORY_FILTER =	0x102C;
		public const int OUTBOX_FILTER =	0x102D;
		public const int DOWNLOAD_FILTER =	0x102E;
		private static User m_currentUser = null;
		
		/// <summary>
		/// The ids CreateFilters loops over. The values are the same as the five *_FILTER
		/// constants.
		/// </summary>
		private static int[] m_directories = new int[]
			{
				0x102A, //origninals
				0x102B, //live
				0x102C, //history
				0x102D, //outbox
				0x102E, //download
			};


		public UserDirectory()
		{}

	    #region Static Methods / Properties
		/// <summary>
		/// Creates the folder if it is missing and returns the same path. Exceptions from
		/// CreateDirectory reach the caller.
		/// </summary>
		internal static string GetAndVerifyDirectory(string DirectoryName)
		{
			if (!System.IO.Directory.Exists(DirectoryName)) System.IO.Directory.CreateDirectory(DirectoryName);
			return DirectoryName;
		}

		static internal string GetIconDirectory()
		{
			return GetAndVerifyDirectory(string.Format(@"{0}\IconCache", GetDataDirectory()));
		}

        public static string GetUserDataDirectory()
		{
			// The user's folder is named by the role OID's OBID. Without a user, role or OID, the
			// fixed fallback folder below is used.
			if(CurrentUser != null && CurrentUser.Details != null && CurrentUser.Details.OID != null)
			{
				System.Diagnostics.Debug.Assert(CurrentUser != null);
				System.Diagnostics.Debug.Assert(CurrentUser.Details != null);
				System.Diagnostics.Debug.Assert(CurrentUser.Details.OID != null);
				return GetAndVerifyDirectory(string.Format(@"{0}\{1}", GetDataDirectory(), CurrentUser.Details.OID.OBID));
			}
			else
				return GetAndVerifyDirectory(string.Format(@"{0}\{1}", GetDataDirectory(), "723cbe67-56e2-b61d-e040-10ac66ab15bc"));
				//if CurrentUser.Details is null or its OID is null, use test user's directory
		}



		internal static string GetUserFilterConfigurationDirectory() 
		{
			return GetAndVerifyDirectory(String.Format(@"{0}\FilterConfig", GetUserDataDirectory()));
		}

		internal static string GetDataDirectory()
		{
            return GetAndVerifyDirectory(string.Format(@"{0}\Garvidor\ZendarexEnterprise3", System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
		}

		/// <summary>
		/// Existing images are left alone. If the embedded resource is missing, that id gets a
		/// folder but no image.
		/// </summary>
		internal static void CreateFilters()
		{
			// Reading FilterDir already creates the folder through GetAndVerifyDirectory, so this
			// check normally finds it present.
			string filterDirectoryName = FilterDir;
			if(!System.IO.Directory.Exists(filterDirectoryName))
			{
				System.IO.Directory.CreateDirectory(filterDirectoryName);
			}

			foreach(int directory in m_directories)
			{
				string countryFilterDirectory = String.Format(@"{0}\{1:X4}", filterDirectoryName, directory);

				if(!System.IO.Directory.Exists(countryFilterDirectory)) System.IO.Directory.CreateDirectory(countryFilterDirectory);
				string filename = String.Format(@"{0}\filterImage.png", countryFilterDirectory);

				//create the filter images 
				if(! System.IO.File.Exists(filename))
				{
					System.Drawing.Image image = LoadImage(String.Format("FilterImages.{0:X4}.png", directory));

					if(image != null) 
					{
						image.Save(filename, System.Drawing.Imaging.ImageFormat.Png);
					}
				}
			}
		}

		/// <summary>
		/// The name is resolved relative to UserDirectory's namespace, so "FilterImages.102A.png"
		/// is looked up beside this type. The method returns null when there is no such resource.
		/// The throwaway instance is used only to get the type.
		/// </summary>
		internal static System.Drawing.Image LoadImage(string imageName)
		{
			System.Drawing.Image image = null;;
			UserDirectory test = new UserDirectory();
			System.Reflection.Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream file = thisExe.GetManifestResourceStream(test.GetType(), imageName);
			if (file != null) image = System.Drawing.Image.FromStream(file);
			return image;
		}


		/// <summary>
		/// Gives the folder name used for a filter id, for example 0x102C becomes "102C".
		/// </summary>
		internal static string GetDirectoryIdString(int dirId)
		{
			return String.Format("{0:X4}",dirId);
		}

		/// <summary>
		/// Builds the same path CreateFilters uses, but does not create the folder.
		/// </summary>
		internal static string GetFullPath(int dirId)
		{
			return String.Format(@"{0}\{1:X4}", FilterDir, dirId);
		}

		/// <summary>
		/// Returns the path only; the folder is not created here.
		/// </summary>
		internal static  string GetJobsFolder()  
		{
			return System.IO.Path.Combine(GetUserDataDirectory(), @"Jobs");
		}

		/// <summary>
		/// On any exception, the method logs through AxTrace and returns the CommonApplicationData
		/// root, so callers always get a path. With createDirectory false, nothing on disk is
		/// touched.
		/// </summary>
		internal static string GetImageDirectory(JobItem job, bool createDirectory)
		{
			string dir;
			try
			{
				dir = string.Format(@"{0}\Jobs\{1}\Images", GetUserDataDirectory(), job.Filename);
				if (createDirectory && !System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
			}
			catch(Exception ex)
			{
				dir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                AxTrace.TraceException(ex);
			}

			return dir;			
		}

		/// <summary>
		/// Handles errors the same way as GetImageDirectory, but for the Attachments subfolder.
		/// </summary>
		internal static string GetAttachmentDirectory(JobItem job, bool createDirectory)
		{
			string dir;
			try
			{
				dir = string.Format(@"{0}\Jobs\{1}\Attachments", GetUserDataDirectory(), job.Filename);
				if (createDirectory && !System.IO.Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
			}
			catch(Exception ex)
			{
				dir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                AxTrace.TraceException(ex);
			}

			return dir;			
		}
		
		/// <summary>
		/// Unlike the image and attachment versions, exceptions from path building or folder
		/// creation reach the caller.
		/// </summary>
		internal static string GetMailsDirectory(JobItem job, bool createDirectory)
		{
			string dir = string.Format(@"{0}\Jobs\{1}\Mails", GetUserDataDirectory(), job.Filename);
			return createDirectory ? GetAndVerifyDirectory(dir) : dir;
		}

		#endregion

		#region Static Methods / Properties

		public static User CurrentUser
		{
			get
			{
				return m_currentUser;
			}
			set
			{
				// Runs CreateFilters under the new user's folder. A null user also triggers it,
				// using the fallback folder.
				m_currentUser = value;
				CreateFilters();
			}
		}

		public static string FilterDir
		{
			get
			{
                // Every read checks the folder and creates it if needed.
                return GetAndVerifyDirectory(string.Format(@"{0}\Jobs\Filters", GetUserDataDirectory()));				
			}
		}

		/// <summary>
		/// Builds the job's "90" subfolder path and creates the folder only when createDirectory is
		/// true.
		/// </summary>
		internal static string GetOutput90Directory(JobItem job, bool createDirectory)
		{
			string dir = string.Format(@"{0}\Jobs\{1}\90", GetUserDataDirectory(), job.Filename);
			return createDirectory ? GetAndVerifyDirectory(dir) : dir;
		}

		#endregion

	}
}
