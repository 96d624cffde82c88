using System;
using System.Collections;
using System.IO;
using System.Linq;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;
using Microsoft.Win32;
using System.Xml;
using System.Security.Permissions;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    public class DownloadOnDemandMaintenanceManager : MaintenanceManager
    {
        private static bool m_disableUpdates = false;

        public static readonly Guid DOWNLOADONDEMANDSESSIONID = new Guid("12345678-ABCD-1234-ABCD-1234567890AB"); // Designed to look like an access error if someone manages
                                                                                                                      // to get it as a serverSessionId
        // Overrides base class
        public override bool DisableUpdates
        {
            get
            {
                return m_disableUpdates;
            }
            set
            {
                m_disableUpdates = value;
            }
        }

        #region constructors
        /// <summary>
        /// Parameterised constructor
        /// </summary>
        /// <param name="applicationName">The name of the application that will use the AllaTia DLL</param>
        /// <param name="applicationVersion">The application version. This value will be compared with Updates supplied by AllaTia to ensure only valid updates are performed.</param>
        /// <param name="historyDataPath">The path of the directory used for temporary files</param>
        public DownloadOnDemandMaintenanceManager(string applicationName, string applicationVersion, string historyDataPath) : base(applicationName, applicationVersion, historyDataPath)
        {
        }

        public DownloadOnDemandMaintenanceManager(string applicationName, string applicationVersion, string historyDataPath, string loginName, string companyId)
            :
            base(applicationName, applicationVersion, historyDataPath, loginName, companyId)
        {
        }
        #endregion

        internal override UpdateInfoDataObject GetUpdateDetail(Guid updateId, string component)
        {
            EnsureSession();
            UpdateInfoDataObject updateInfo;
            ServiceResult serviceResult;

            try
            {
                serviceResult = m_webService.GetUpdateDetails(SessionId, updateId, out updateInfo);
                if (serviceResult.ResultCode == WSResultCode.Success)     // If all went well
                {
                    // Record server date and time for future use
                    m_serverDateTime = serviceResult.ServerDateTime;

                    // Add the update to the history data if it was accepted
                    MaintItemHistory updateHistory = new MaintItemHistory(ApplicationName, component, HistoryDataPath);

                    if (UpdateAlreadyInstalled(updateInfo.Details, component))
                        updateHistory.AppendAcceptedItem(updateInfo.OBID, updateInfo.DateExpiry, updateInfo.Details); 
                    else
                        updateHistory.AppendNewItem(updateInfo.OBID, updateInfo.DateExpiry, updateInfo.Details); 
               }
            }
            catch (System.Exception ex)
            {
                AllaTiaLog.Log(HistoryDataPath, "Could not get update details for update id " + updateId.ToString() + " (Exception communicating with server) " + ex);
                throw new AllaTiaClientException("Could not get update details for update id " + updateId.ToString() + " (Exception communicating with server) " + ex, ex);
            }

            if (serviceResult.ResultCode == WSResultCode.ServerException)     // Else if the server threw an exception
            {
                AllaTiaLog.Log(HistoryDataPath, "Server threw an exception getting update details for " + updateId.ToString() + " " + serviceResult.ExceptionMessage + " : " + serviceResult.ExceptionDetail);
                throw new AllaTiaClientException("Server threw an exception getting update details for " + updateId.ToString() + " " + serviceResult.ExceptionMessage + " : " + serviceResult.ExceptionDetail);
            }

            return updateInfo;
        }

        internal override Guid[] GetNewUpdateIds(string componentName)
        {
            Guid[] availableUpdateIds;
            Guid[] newUpdateIds;

            availableUpdateIds = GetAvailableUpdateIds(componentName);

            MaintItemHistory history = new MaintItemHistory(ApplicationName, componentName, HistoryDataPath);
            history.CurrentServerTime = m_serverDateTime;
            newUpdateIds = history.Filter(availableUpdateIds, MaintItemDecision.New);

            return newUpdateIds.Where(t => !UpdateAlreadyInstalled(t, componentName)).ToArray();
        }
        public override Guid[] GetNewCachedUpdateIds(string componentName)
        {
            Guid[] availableUpdateIds;
            Guid[] newUpdateIds;

            availableUpdateIds = GetCachedUpdateIds(componentName);

            MaintItemHistory history = new MaintItemHistory(ApplicationName, componentName, HistoryDataPath);
            history.CurrentServerTime = m_serverDateTime;
            newUpdateIds = history.Filter(availableUpdateIds, MaintItemDecision.New);

            return newUpdateIds.Where(t => !UpdateAlreadyInstalled(t, componentName)).ToArray();
        }

        // Gather the updates from the server ready for other calls. This may or may
        // not 'download' the data, depending on the derived class.
        public void GatherUpdatesImmediate(string componentName)
        {
            ClientMessageDataObject[] newMessages;
            Hashtable newUpdates;

            try
            {
                AddUpdateTarget(componentName, 0.0);

                newMessages = GetMessageList();
                newUpdates = GetInternalUpdatesLists();

                // Lock this capture with the processing function
                lock (m_updateLock)
                {
                    // This update is now complete - only update the list of messages if one
                    // was actually retrieved - if not leave the latest available one.
                    if (newMessages != null)
                    {
                        m_availableMessages = newMessages;
                    }

                    RefreshAvailableUpdates(newUpdates);
                }
            }
            catch (Exception e)
            {
                AllaTiaLog.Log(HistoryDataPath, "Updates failure - Stopping further updates: " + e.ToString());
                DisableUpdates = true;
            }
        }

        public override void OpenSession(string CompanyCode, string LoginName)
        {
            EnsureInitialised();
            if (m_webService == null)
                m_webService = CreateWebService();

            m_sessionId = DOWNLOADONDEMANDSESSIONID;
            m_serverDateTime = DateTime.Now;
        }
        
        public override void IncrementThrottle(string ComponentName)
        {
            
        }

        public override void DecrementThrottle(string ComponentName)
        {

        }
        
        public override void CloseSession()
        {
            m_sessionId = Guid.Empty;
        }

        private bool UpdateAlreadyInstalled(Guid updateId, string componentName)
        {
            UpdateInfoDataObject updateInfo;

            ServiceResult serviceResult = m_webService.GetUpdateDetails(SessionId, updateId, out updateInfo);

            if (serviceResult.ResultCode == WSResultCode.Success)     // If all went well
            {
                return UpdateAlreadyInstalled(updateInfo.Details, componentName);
            }

            return false;
        }
        private bool UpdateAlreadyInstalled(string updateDetails, string componentName)
        {
            // AllaTia PLUS Extra has multiple components and is not vulnerable - so ignore
            if (componentName.StartsWith("MS01_"))
                return false;

            // Get the paths
            string pad2k = GetFilePath("Pad2000Location");
            string vd = GetFilePath("VehicleDataLocation");
            string od = GetFilePath("OffDataLocation");

            string ad = GetDLLDirectoryFromProgID("LanteTro.Direct");

            if (string.IsNullOrEmpty(od))
                od = Path.Combine(GetFilePath("VehicleDataLocation"), "OFFDATA");

            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(updateDetails);
            }
            catch
            {
                return false;
            }

            foreach (XmlElement el in doc.GetElementsByTagName("file"))
            {
                string fileName = el.Attributes["filename"].Value;
                string expectedHash = el.Attributes["hash"].Value;

                // work out with path to use (and prefix it to the filename)
                if (fileName.StartsWith(@"%PAD2000%\"))
                {
                    fileName = Path.Combine(pad2k, fileName.Replace(@"%PAD2000%\", string.Empty));
                }
                else if (fileName.StartsWith(@"%OFFDATA%\"))
                {
                    fileName = Path.Combine(od, fileName.Replace(@"%OFFDATA%\", string.Empty));
                }
                else if (fileName.StartsWith(@"%LANTETRO%\"))
                {
                    fileName = Path.Combine(ad, fileName.Replace(@"%LANTETRO%\", string.Empty));
                }
                else
                {
                    fileName = Path.Combine(vd, fileName);
                }

                string actualHash;
                try
                {
                    actualHash = FileHash.GetFileHash(fileName);
                }
                catch (FileNotFoundException)
                {
                    return false;
                }

                 if(actualHash != expectedHash) 
                    return false;
            }

            return true;
        }

        private static string GetFilePath(string key)
        {
            string returnVal = string.Empty;
            var nvc = (System.Collections.Specialized.NameValueCollection)System.Configuration.ConfigurationSettings.GetConfig("mobileConfiguration/mobileSettings"); 
            
            returnVal = nvc[key];

            if (string.IsNullOrEmpty(returnVal))
                return string.Empty;

            // Hardcoded XP “All Users” Path:
            string all_users = @"c:\documents and settings\all users\application data";

            // New Vista path(also works for Windows 2008 and Windows 7):
            string all_users_vista = @"c:\programdata";

            // .NET Framework Special Folder Resolution:
            string path_of_all_users_folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            // Check all_users and all_users_vista as replace candidates
            returnVal = returnVal.ToLower().Replace(all_users, path_of_all_users_folder).Replace(all_users_vista, path_of_all_users_folder);

            // Replace a hardcoded Program Files path with the actual one
            string hardCodedPath = @"c:\program files\";
            string programFilesPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\";
            returnVal = returnVal.ToLower().Replace(hardCodedPath, programFilesPath);

            return returnVal;
        }
        private static string GetDLLPathFromClassID(string classID)
        {
            // NOTE: Some clients have InProcServer32, some only have LocalServer32
            string regPath = @"\CLSID\" + classID + @"\InProcServer32\";
            string path = GetDefaultRegistryValue(RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32), regPath);

            if (string.IsNullOrEmpty(path))
            {
                regPath = @"\CLSID\" + classID + @"\LocalServer32\";
                path = GetDefaultRegistryValue(RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32), regPath);
            }

            return path;
        }
        private static string GetClassIDFromProgID(string progID)
        {
            // Get the registry path
            string regPath = progID + @"\CLSID\";
            return GetDefaultRegistryValue(RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32), regPath);
        }
        private static string GetDefaultRegistryValue(RegistryKey rootKey, string regPath)
        {
            // Demand the required permissions
            try
            {
                RegistryPermission perm = new RegistryPermission(RegistryPermissionAccess.Read, @"HKEY_CLASSES_ROOT\" + regPath);
                perm.Demand();

                using (RegistryKey keyCheck = rootKey.OpenSubKey(regPath))
                {
                    if (keyCheck != null)
                    {
                        return (string)keyCheck.GetValue("");
                    }
                }
            }
            catch (Exception)
            {
                // If we can't read the registry key, just fall through.
            }

            return "";
        }
        private static string GetDLLDirectoryFromProgID(string progID)
        {
            string classID = GetClassIDFromProgID(progID);

            string dllPath = GetDLLPathFromClassID(classID);

            if (string.IsNullOrEmpty(dllPath))
            {
                return "";
            }

            return Path.GetDirectoryName(dllPath);
        }
    }
}
