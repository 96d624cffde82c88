/*
 * Writes timestamped lines to a shared log file and installs downloaded update payloads onto disk.
 * AllaTiaLog.Log appends to the log under a static lock. DefaultUpdateHandler accepts every
 * update, reads slash-separated markers from the update's ContentType, and resolves the install
 * directory through the UpdateManager. It then writes the raw file, a single decompressed "data"
 * entry, or every entry of an archive into place. Each write keeps the previous file as a ".amb"
 * backup, and any exception is logged and reported as Failed instead of being rethrown.
 */
namespace Garvidor.Architectural.Services.AllaTia.Client
{
    using System;
    using System.IO;

    #region Logging Class
    public class AllaTiaLog
    {
        /// <summary>
        /// This function Logs an event in the local file repository
        /// </summary>
        /// <param name="LogPath">The path to the repository where the log entry will be saved</param>
        /// <param name="Description">the log message</param>
        public static void Log(string LogPath, string Description)
        {
            // The lock stops concurrent callers in this process from interleaving their writes to
            // the same log file.
            lock(AllaTiaLog.privateStaticLockingObject)
            {
                string LogFile = LogPath + @"\AllaTia.log";
                // Opening with append set to true creates the file if it is missing and otherwise
                // adds to its end.
                using(StreamWriter sw = new StreamWriter(LogFile, true))
                {
                    sw.WriteLine("{0} {1} | {2}",
                            DateTime.Now.ToShortDateString(),
                            DateTime.Now.ToShortTimeString(),
                            Description);
                    sw.Flush();
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// This single static object is the lock shared by every Log call.
        /// </summary>
        private static Object privateStaticLockingObject = new Object();
    }
    #endregion
    #region Default Update Handler Class
    public class DefaultUpdateHandler : IUpdateHandler
    {

        /// <summary>
        /// This handler accepts any update and component, whatever their content.
        /// </summary>
        public bool CanHandleContent(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string ComponentName)
        {
            return true;
        }

        public UpdateResult HandleUpdate(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string DatFilename, UpdateManager Manager)
        {
            // The result stays Applied unless an exception reaches the catch block.
            UpdateResult Result = UpdateResult.Applied;
            bool IsZip = false;
            bool IsArchive = false;
            try
            {
                //parse the Context-Type property to look for zip or archive markers
                String[] attr = Update.ContentType.Split('/');
                // The parts are matched case-insensitively: "application/zip" sets only IsZip,
                // while "zip/archive" sets both flags. "archive" without "zip" still takes the
                // plain-copy branch.
                foreach(String s in attr)
                {
                    if(s.ToLower()=="zip")
                        IsZip = true;
                    else if(s.ToLower()=="archive")
                        IsArchive = true;
                }
                
                string InstallPath = Manager.ResolvePath(Update.RelativePath);
                using(FileStream fs = new FileStream(DatFilename, FileMode.Open)) //stream onto the retrieved upd file
                {
                    if(IsZip)
                    {
                        if(!IsArchive)
                        {
                            //if the entry was compressed on the server, decompress it here
                            Manager.Log("Decompressing file entry " + Update.Filename + " (zip size " + fs.Length + ")" );
                            Garvidor.Common.CompressedArchive zipFile = new Garvidor.Common.CompressedArchive(fs);
                            // A single-file zip must hold its payload under the entry name "data",
                            // and that payload is written under Update.Filename.
                            byte[] fileData = zipFile.GetUncompressedFile("data");
                            using(MemoryStream m = new MemoryStream(fileData))
                            {
                                CopyTo(m, InstallPath, Update.Filename, Manager);
                                m.Close();
                            }
                        }
                        else
                        {
                            //if the entry was compressed on the server as an archive, decompress entire archive here
                            Garvidor.Common.CompressedArchive zipFile = new Garvidor.Common.CompressedArchive(fs);
                            String[] entries = zipFile.GetFilenames();
                            foreach(String entry in entries)
                            {
                                String s = InstallPath + "\\" + entry;
                                // Each entry path is checked before extraction. An entry like
                                // "..\x" resolves above InstallPath and aborts the update through
                                // the exception, leaving entries already extracted in place.
                                if(!IsWithin(InstallPath, s))
                                    throw new IOException("Archive entry " + entry + " lies outside the install path");
                                // The combined path is split again so entries in subfolders get
                                // their nested directories created by CopyTo.
                                String dir = Path.GetDirectoryName(s);
                                String f = Path.GetFileName(s);
                                Manager.Log("Decompressing file entry " + entry);
                                byte[] fileData = zipFile.GetUncompressedFile(entry);
                                using(MemoryStream m = new MemoryStream(fileData))
                                {
                                    CopyTo(m, dir, f, Manager);
                                    m.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        //if the entry was a non-compressed file, just extract it from the stream here
                        CopyTo(fs, InstallPath, Update.Filename, Manager);
                    }

                    fs.Close();
                }
            }
            catch(Exception ex)
            {
                //for any exception, return failed
                Manager.Log("Exception in default update handler: " + ex.ToString());
                // Any failure, from parsing, path checks, decompression or file access, turns into
                // a Failed result after logging.
                Result = UpdateResult.Failed;
            }
            return Result;
        }

        /// <summary>
        /// Copies Source to DestinationPath\Filename, creating the directory if needed and keeping
        /// at most one earlier version as Filename.amb.
        /// </summary>
        private void CopyTo(Stream Source, string DestinationPath, string Filename, UpdateManager Manager)
        {
            //create the directory if it does not already exist
            if(!Directory.Exists(DestinationPath))
            {
                Directory.CreateDirectory(DestinationPath);
                Manager.Log("Created new directory: " + DestinationPath);
            }
            //set the filenames
            string f1 = DestinationPath + "\\" + Filename;
            string f2 = DestinationPath + "\\" + Filename + ".amb";
            // The containment check runs after the directory is created, so a rejected name can
            // still leave a new empty directory behind.
            if(!IsWithin(DestinationPath, f1))
                throw new IOException("File " + Filename + " lies outside " + DestinationPath);
            //if there is an existing backup file, delete it
            if(File.Exists(f2))
            {
                Manager.Log("Deleting backup file: " + f2);
                File.SetAttributes(f2, FileAttributes.Normal);
                // The old backup is removed first because File.Move throws when its destination
                // exists. Resetting attributes clears read-only so the delete succeeds.
                File.Delete(f2);
            }

            //rename the existing file for backup
            if(File.Exists(f1))
            {
                Manager.Log("Moving " + f1 + " to " + f2);
                File.Move(f1, f2);
                // Clearing attributes on the new backup lets the next update delete it.
                File.SetAttributes(f2, FileAttributes.Normal);
            }

            Manager.Log("Extracting " + Filename + " to " + f1);

            //extract the new file by copying from its stream
			using(FileStream fs = new FileStream(f1, FileMode.CreateNew))
			{
                int BytesRead = 0;
                int BufferLength = 102400;
                byte[] Buffer = new byte[BufferLength];
                // Copies in 100 KB chunks until Read returns 0 at the end of the source stream.
                while((BytesRead = Source.Read(Buffer, 0, BufferLength)) != 0)
                {
                    fs.Write(Buffer, 0, BytesRead);
                }
                fs.Close();
			}
        }

        private static bool IsWithin(string BasePath, string Candidate)
        {
            // A trailing separator is added so "C:\App" does not match "C:\AppData\x". The root
            // "C:\App\" fails against "C:\AppData\x" but matches "C:\App\sub\x".
            string root = Path.GetFullPath(BasePath + Path.DirectorySeparatorChar);
            if(!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "C:\App\..\Win" becomes "C:\Win" and fails
            // the prefix test.
            string full = Path.GetFullPath(Candidate);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        public void Rollback(Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS.UpdateInfoDataObject Update, string DatFilename, UpdateManager Manager)
        {
            
        }
    }
    #endregion
}
