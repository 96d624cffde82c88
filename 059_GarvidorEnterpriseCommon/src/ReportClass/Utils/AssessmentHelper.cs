/*
 * Holds grid column settings and process-wide connection state, plus helpers that translate
 * service return codes and rebuild entity documents from compressed service payloads.
 * ConnectionManager keeps everything in static fields, so every caller in the process shares the
 * current user, proxy choice, login mode and cached desktop-mode flag. Document loading runs in
 * three stages: decompress to an XML string, copy it into a memory stream, then let the document
 * load itself through XmlPersistence under the invariant culture.
 */
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;
using static Garvidor.Enterprise.Business.AssessmentServiceCommon;
using Garvidor.Enterprise.Business.VersionCompare;
using Garvidor.Enterprise.Common.Properties;
using Garvidor.Enterprise.Common.ReportClass.AssessmentService;
using Garvidor.Enterprise.DataServices.DataPackagers;
using Garvidor.Enterprise.DataServices.DataPackagers.DataExchangeBaseFormats.Parsers;
using Garvidor.Enterprise.DataServices.DataPackagers.DataExchangeFormats.Parsers;
using Garvidor.Enterprise.Entities;
using Select.Pdf;
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    /// <summary>
    /// Describes one display column, which is visible by default with a width of 100. The
    /// parameterless constructor sets an empty name, while the two-argument one keeps whatever name
    /// is passed, null included, and leaves the width at 100.
    /// </summary>
    public class ColumnDefinition
    {
        private bool m_IsVisible = true;
        private String m_ColumnName = null;
        private int m_Width = 100;

        public bool IsVisible
        {
            get { return m_IsVisible; }
            set { m_IsVisible = value; }
        }

        public String ColumnName
        {
            get { return m_ColumnName; }
            set { m_ColumnName = value; }
        }

        public int ColumnWidth
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public ColumnDefinition()
        {
            m_IsVisible = true;
            m_ColumnName = String.Empty;
        }

        public ColumnDefinition(bool isVisible, string colName)
        {
            m_IsVisible = isVisible;
            m_ColumnName = colName;
        }
    }

    public class AssessmentHelper
    {
        public AssessmentHelper() { }
    }

	public class ConnectionManager
	{
		private static User m_currentUser = null;
        private static bool m_desktopMode = false;
        private static bool m_desktopModeKnown = false;
        private static IWebProxy m_definitiveProxy = null;
        private static bool m_useDefinitiveProxy = false;
        private static bool m_isLoginModeOnline = false;

        /// <summary>
        /// Read once from the local machine registry and then cached. Desktop mode is true when the
        /// product key is missing or has no OfflineDataLocation value. If opening the key throws,
        /// the known flag stays false and the next read tries again; the key is closed in every
        /// case.
        /// </summary>
        public static bool IsDesktopMode
        {
            get
            {
                if (!m_desktopModeKnown)
                {
                    Microsoft.Win32.RegistryKey regkey = null;
                    try
                    {
                        String keyStr = @"SOFTWARE\garvidor\ZendarexEnterprise3";
                        regkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyStr, false);
                        m_desktopMode = regkey == null || regkey.GetValue("OfflineDataLocation") == null;
                        m_desktopModeKnown = true;
                    }
                    finally
                    {
                        if (regkey != null)
                        {
                            regkey.Close();
                        }
                    }
                }
                return m_desktopMode;
            }
        }

		public static IWebProxy DefinitiveProxy
		{
			set { m_definitiveProxy = value; }
			get { return m_definitiveProxy; }
		}

		public static bool UseDefinitiveProxy
		{
			set { m_useDefinitiveProxy = value; }
			get { return m_useDefinitiveProxy; }
		}

        public static User CurrentUser
        {
            get
            {
                return m_currentUser;
            }
            set
            {
                m_currentUser = value;
            }
        }

        #region Login - Logout
        public enum LoginResult
        {
            LogonOK_NewSession,
            LogonOK_SessionResumed,
            AlreadyLoggedIn,
            AcountLocked,
            InvalidLogon,
            AccountSuspended,
            PasswordExpired,
            UnableToContactServer,
            ExceptionRaised
        }
        #endregion

        public ConnectionManager() { }

        #region Private Variables

        private static Guid m_sessionId;

        private static AssessmentService.AssessmentService m_assessmentService = null;

        #endregion

        #region Public Properties
        public static Guid CurrentSessionId
        {
            get { return ConnectionManager.m_sessionId; }
        }

        public static bool IsLoginModeOnline
        {
            set { m_isLoginModeOnline = value; }
            get { return m_isLoginModeOnline; }
        }
        #endregion

        #region Convert AssessmentService classes to Common.ReportsClass Namespace

        /// <summary>
        /// Copies the machine name, message and result into a new ReturnClass. The result is
        /// round-tripped through its name with Enum.Parse, so ReturnCode.Exception becomes
        /// "Exception" and back again. If parsing fails, the raw value is copied as it is.
        /// </summary>
        public static ReturnClass ConvertReturn(ReturnClass webReturnClass)
        {
            ReturnClass returnClass = new ReturnClass();
            returnClass.MachineName = webReturnClass.MachineName;
            try
            {
                returnClass.Result = (ReturnCode)
                    Enum.Parse((typeof(ReturnCode)), webReturnClass.Result.ToString());
            }
            catch (Exception)
            {
                returnClass.Result = webReturnClass.Result;
            }
            returnClass.ReturnMessage = webReturnClass.ReturnMessage;

            return returnClass;
        }

        #endregion

        /// <summary>
        /// docType must derive from EntityDocument and have a public parameterless constructor,
        /// because Activator.CreateInstance builds it and the result is cast. The payload must
        /// decompress to a string of serialised XML.
        /// </summary>
        public static EntityDocument UncompressAndDeserialiseDocument(Type docType, byte[] compressedData)
        {
            string serialisedContent = (string)Compression.UncompressAndDeserialise(compressedData);
            using (MemoryStream s = new MemoryStream())
            {
                using (StreamWriter sw = new StreamWriter(s))
                {
                    sw.Write(serialisedContent);
                    sw.Flush();
                    // After writing, the stream position sits at the end, so without this rewind
                    // the loader would read nothing.
                    s.Seek(0, SeekOrigin.Begin);

                    XmlPersistence persistence = new XmlPersistence(s);
                    EntityDocument loaded = (EntityDocument)Activator.CreateInstance(docType);
                    // Loading under the invariant culture makes numbers and dates in the XML parse
                    // the same way on every machine locale.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    try
                    {
                        loaded.Load(persistence, s);
                    }
                    finally
                    {
                        // The thread is set to the configured CultureToUse culture rather than the
                        // culture it had before the call, and the UI culture is set as well. A
                        // missing setting makes the CultureInfo constructor throw here, even after
                        // a successful load.
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationSettings.AppSettings["CultureToUse"]);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(ConfigurationSettings.AppSettings["CultureToUse"]);
                    }
                    s.Close();

                    return loaded;
                }
            }
        }
    }
}
