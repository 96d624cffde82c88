/*
 * Maps numeric string IDs and enum values to localised text held in .resources files in the
 * executing assembly's directory. The public constants are resource IDs. The GetString overloads
 * turn an ID into an uppercase four-digit hex key and pass it to a private lookup. A ReturnClass
 * result is first offset into the 0x4000 range. The lookup creates a file-based ResourceManager
 * for MobileStrings on first use, keeps it in a static field, and reads the key for the current UI
 * culture. GetEnumText does the same against a separate EnumStrings manager, keyed by enum type
 * and member name. Failures inside the lookups are traced rather than thrown: string IDs fall back
 * to BadString, and enum values fall back to the member name.
 */
using System;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Text;
using Garvidor.Common;


namespace Garvidor.Enterprise.Common
{
    public class ResourceHelperCommon
    {
        //IDs for strings which currently have no support for localisation
        //the values indicate the suggested string for an english implementation

        public const Int32 CREATE_ASSESSMENT_TEXT = 0x1001;
        public const Int32 COPY_ASSESSMENT_TEXT = 0x1002;
        public const Int32 OPEN_ASSESSMENT_TEXT = 0x1003;
        public const Int32 DOWNLOAD_ASSESSMENT_TEXT = 0x1004;
        public const Int32 UPLOAD_ASSESSMENT_TEXT = 0x1005;
        public const Int32 COMPARE_VERSIONS_TEXT = 0x1006;
        public const Int32 WORK_ONLINE_TEXT = 0x1007;
        public const Int32 SYNCHRONISE_TEXT = 0x1008;
        public const Int32 WORK_OFFLINE_TEXT = 0x1009;
        /// <summary>
        /// Lookups use the uppercase hex form of these values, so 0x100A is looked up as the key
        /// "100A". Resource keys are matched case-sensitively, so the key in the file must use the
        /// same uppercase letters.
        /// </summary>
        public const Int32 HELP_TEXT = 0x100A;
        public const Int32 ACCEPT_PARKED_TEXT = 0x101B;
        public const Int32 REJECT_PARKED_TEXT = 0x101C;
        public const Int32 ADD_NEW_LOCAL_NOTE = 0x101D;
        public const Int32 SYNC_HISTORY_TEXT = 0x10CB;
        public const Int32 ADDRESS_TEMPLATE_FILTER_BY = 0x10DB;
        public const Int32 DOCK_NAVIGATION_MENU_LEFT = 0x10E5;
        public const Int32 DOCK_NAVIGATION_MENU_RIGHT = 0x10E6;
        public const Int32 COPY_LOCAL_NOTE = 0x10DC;
        public const Int32 PRINT_LOCAL_NOTE = 0x10DD;
        public const Int32 IV_ADD = 0x101F;
        public const Int32 IV_REPLACE = 0x1020;
        public const Int32 IV_DELETE = 0x1021;
        public const Int32 IV_HOLD = 0x1022;
        public const Int32 IV_HOLDALL = 0x1023;
        public const Int32 IV_ZOOM_IN = 0x1024;
        public const Int32 IV_ZOOM_OUT = 0x1025;
        public const Int32 IV_MAX = 0x1026;
        public const Int32 IV_COPY_TO_CLIPBOARD = 0x1027;
        public const Int32 IV_PRINTWITHCOMMENTS = 0x10EB;
        public const Int32 IV_PRINTWITHOUTCOMMENTS = 0x10EC;
        public const Int32 IV_PRINTSINGLEIMAGE = 0x10FB;
        public const Int32 IV_PRINTSINGLEIMAGENOCOMMENTS = 0x10FC;
        public const Int32 IV_PRINT = 0x1028;
        public const Int32 IV_EXIT = 0x1029;
        public const Int32 IV_UNHOLDALL = 0x10AA;

        /// <summary>
        /// Each constant only names a key. A value whose key is absent from MobileStrings still
        /// compiles but resolves to BadString at run time.
        /// </summary>
        public const Int32 IV_NOTJPG = 0x5000;
        public const Int32 IV_DELIMAGECOMFIRM = 0x5001;
        public const Int32 IV_SAVECOMMENTS = 0x5002;
        public const Int32 IV_COMMENTS = 0x5003;
        public const Int32 IV_ERRORSAVINGIMAGE = 0x5004;
        public const Int32 IV_CLEARCOMMENTS = 0x5005;
        public const Int32 IV_SAVENOTES = 0x5006;
        public const Int32 IV_NOTES = 0x5007;
        public const Int32 IV_DELETEIMAGE = 0x5008;

        public const Int32 IV_LABEL_ADD = 0x5224;
        public const Int32 IV_LABEL_DELETE = 0x5225;
        public const Int32 IV_LABEL_HOLD = 0x5226;
        public const Int32 IV_LABEL_HOLDALL = 0x5227;
        public const Int32 IV_LABEL_UNHOLDALL = 0x5228;
        public const Int32 IV_LABEL_ZOOM_IN = 0x5229;
        public const Int32 IV_LABEL_ZOOM_OUT = 0x522A;
        public const Int32 IV_LABEL_MAX = 0x522B;
        public const Int32 IV_LABEL_COPY_TO_CLIPBOARD = 0x522C;
        public const Int32 IV_LABEL_PRINT = 0x522E;
        public const Int32 IV_PROGRESS_LOADING = 0x500A;




        public const Int32 REASSIGN_JOB_TEXT = 0x104B;
        public const Int32 MARK_READ_TEXT = 0x1056;
        public const Int32 MARK_UNREAD_TEXT = 0x1057;
        public const Int32 MARK_COMPLETE_TEXT = 0x1058;
        public const Int32 MARK_UNCOMPLETE_TEXT = 0x1059;
        /// <summary>
        /// This has the same value, 0x1003, as OPEN_ASSESSMENT_TEXT, so both resolve to the same
        /// resource entry and the same text.
        /// </summary>
        public const Int32 REOPEN_ASSESSMENT_TEXT = 0x1003;
        /// <summary>
        /// 0x5218 is also the value of BUTTON_LABEL_CLOSE_DJL and BUTTON_LABEL_CLOSE_ASSESSMENT, so
        /// all three show the same string.
        /// </summary>
        public const Int32 CLOSE_ASSESSMENT_TEXT = 0x5218;

        public const Int32 CALC_TOOMANYOFFLINECALCS = 0x10E0;
        public const Int32 CALC_TOOLONGSINCELASTSYNC = 0x10E1;
        public const Int32 CALC_CALCULATIONCOUNTSOUTOFSYNC = 0x10E2;

        public const Int32 MANAGE_REFERENCE_DATA_TEXT = 0x10D1;

        public const Int32 APPLY_TEMPLATE_TEXT = 0x10E4;


        //login error messages
        public const Int32 ONLINE_LOGIN_ERROR_CAPTION = 0x4801;
        public const Int32 OFFLINE_LOGIN_ERROR_CAPTION = 0x4802;
        public const Int32 WARNING_TEXT = 0x1033;

        //reset password
        public const Int32 RESETPASSWORD_TEXT = 0x5100;
        public const Int32 RESETPASWRDCAPTION_TEXT = 0x5101;
        public const Int32 RESETPASWRDERRCAPTION_TEXT = 0x5102;
        public const Int32 RESETPASWRDERR_TEXT = 0x5103;
        public const Int32 ANOTHERINSTANCE_TEXT = 0x5104;
        public const Int32 FATALERROR_TEXT = 0x5105;
        public const Int32 PASWRDERRCAPTION_TEXT = 0x5106;
        public const Int32 RESET_PASSWORD_QUSETION = 0x5138;
        //"Could not find a user with the specified name.<br>The password for the associated user has not been changed. Please check the user name and resubmit."
        public const Int32 RESET_PASSWORD_FAILED_INVALID_USER_TEXT = 0x5139;
        //Cannot work offline. Please exit and select 'Work Online'
        public const Int32 OFFLINE_DATA_UNAVAILABLE = 0x5143;





        //new style toolbar buttons
        public const Int32 BUTTON_LABEL_CREATE_ASSESSMENT = 0x5200;
        public const Int32 BUTTON_LABEL_OPEN_ASSESSMENT = 0x5201;
        public const Int32 BUTTON_LABEL_COMPLETE_ASSESSMENT = 0x5202;
        public const Int32 BUTTON_LABEL_COPY_ASSESSMENT = 0x5203;
        public const Int32 BUTTON_LABEL_COMPARE_ASSESSMENT = 0x5204;
        public const Int32 BUTTON_LABEL_IMFORMATION = 0x5205;
        public const Int32 BUTTON_LABEL_CHECKOUT_ASSESSMENT = 0x5206;
        public const Int32 BUTTON_LABEL_CHECKIN_ASSESSMENT = 0x5207;
        public const Int32 BUTTON_LABEL_ACCEPT_PARKED = 0x5208;
        public const Int32 BUTTON_LABEL_REJECT_PARKED = 0x5209;
        public const Int32 BUTTON_LABEL_REASSIGN_ASSESSMENT = 0x520A;
        public const Int32 BUTTON_LABEL_MARK_ASSESSMENT_READ = 0x520B;
        public const Int32 BUTTON_LABEL_MARK_ASSESSMENT_UNREAD = 0x5230;
        public const Int32 BUTTON_LABEL_MANAGE_AUDAFILE = 0x520C;
        public const Int32 BUTTON_LABEL_CONNECT = 0x520D;
        public const Int32 BUTTON_LABEL_DISCONNECT = 0x520E;
        public const Int32 BUTTON_LABEL_SYNCHRONISE = 0x520F;
        public const Int32 BUTTON_LABEL_SYNCHRONISE_HISTORY = 0x5210;
        public const Int32 BUTTON_LABEL_EXIT_APPLICATION = 0x5211;
        public const Int32 BUTTON_LABEL_HELP = 0x5212;
        public const Int32 BUTTON_LABEL_VALIDATE_ASSESSMENT = 0x5213;
        public const Int32 BUTTON_LABEL_SEND_ASSESSMENT = 0x5214;
        public const Int32 BUTTON_LABEL_CALCULATE_ASSESSMENT = 0x5215;
        public const Int32 BUTTON_LABEL_SHOW_REPORTS = 0x5216;
        public const Int32 BUTTON_LABEL_EXPORT_ASSESSMENT = 0x5217;
        public const Int32 BUTTON_LABEL_CLOSE_DJL = 0x5218;
        public const Int32 BUTTON_LABEL_NEW_ADDRESS = 0x5219;
        public const Int32 BUTTON_LABEL_COPY_ADDRESS = 0x521A;
        public const Int32 BUTTON_LABEL_DELETE_ADDRESS = 0x521B;
        public const Int32 BUTTON_LABEL_COPY_ADDRESS_TO_AUDAFILE = 0x521C;
        public const Int32 BUTTON_LABEL_ADD_MAIL = 0x521D;
        public const Int32 BUTTON_LABEL_DELETE_MAIL = 0x521E;
        public const Int32 BUTTON_LABEL_PRINT_MAIL = 0x521F;
        public const Int32 BUTTON_LABEL_CANCEL_MAIL_EDIT = 0x5220;
        public const Int32 BUTTON_LABEL_SAVE_MAIL_EDIT = 0x5221;
        public const Int32 BUTTON_LABEL_REPLY_TO_MAIL = 0x5222;
        public const Int32 BUTTON_LABEL_EDIT_MAIL = 0x5223;
        public const Int32 BUTTON_LABEL_APPLY_TEMPLATE = 0x522D;
        public const Int32 BUTTON_LABEL_REOPEN_ASSESSMENT = 0x522F;
        public const Int32 BUTTON_LABEL_SENDBYEMAIL = 0x5235;
        public const Int32 BUTTON_LABEL_MAIL_REPORT = 0x5236;
        public const Int32 BUTTON_LABEL_QUICK_REPORT = 0x5237;
        public const Int32 BUTTON_LABEL_CLOSE_ASSESSMENT = 0x5218;
        public const Int32 INPART_NAME_POS1000 = 0x800A;
        public const Int32 MSG_SERVER_ERROR_ADDRESSBOOK = 0x5231;
        public const Int32 MSG_LOCAL_ERROR_ADDRESSBOOK = 0x5232;
        public const Int32 MSG_NO_UPDATES_AVAILABLE = 0x5233;
        public const Int32 MSG_ADDRESSBOOK_UPDATED_SUCCESSFULLY = 0x5234;


        //Client version expired.
        //You cannot log in to the Enterprise system because your version of the client software is no longer supported.<p>You must uninstall your current Enterprise client software and install the latest version from the Garvidor<br>Service & Support website
        public const Int32 CLIENT_VERSION_EXPIRED_WARNING = 0x2210;
        public const Int32 CLIENT_VERSION_EXPIRED_LINKINFO = 0x2211;

        //Login process failed
        public const Int32 LOGIN_PROCESS_FAILURE = 0x8100;

        //You must select an assessment type. 
        public const Int32 ASSESSMENT_TYPE_NOT_SELECTED = 0x2213;

        #region privateConstructors

        /// <summary>
        /// Result codes from ReturnClass are added to this base, so their keys can coincide with
        /// constants at or above 0x4000. For example, a result code of 0x801 gives 0x4801, the same
        /// key as ONLINE_LOGIN_ERROR_CAPTION.
        /// </summary>
        const Int32 securityBaseErrorCode = 0x4000;

        /// <summary>
        /// Cached MobileStrings manager. It is null until the first GetString lookup creates it,
        /// and it is reused after that.
        /// </summary>
        private static System.Resources.ResourceManager m_resourceManager = null;
        /// <summary>
        /// Cached EnumStrings manager, kept separate from the string-ID manager. It is null until
        /// the first GetEnumText call.
        /// </summary>
        private static System.Resources.ResourceManager m_resourceManagerEnum = null;
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns a string from resources for a given integer
        /// </summary>
        /// <param name="resourceInteger"></param>
        /// <returns></returns>
        public static string GetString(ReturnClass result)
        {
            //4000 (16384) is the base of our security error strings
            Int32 resourceInt = securityBaseErrorCode + (Int32)result.Result;
            // For a result whose code casts to 5, resourceInt is 0x4005 and the key becomes
            // "4005". The result's ReturnMessage is then appended when it is non-empty.
            return ResourceHelperCommon.GetString(resourceInt, result.ReturnMessage);
        }


        /// <summary>
        /// Returns a string from resources for a given integer
        /// </summary>
        /// <param name="resourceInteger"></param>
        /// <returns></returns>
        public static string GetString(Int32 resourceInteger, string extraErrorInfo)
        {
            // "X4" gives uppercase hex padded to at least four digits: 0x5100 becomes "5100" and
            // 0x22 becomes "0022". A negative value widens to eight digits, so -1 becomes
            // "FFFFFFFF".
            return GetString(resourceInteger.ToString("X4"), extraErrorInfo, true);
        }

        /// <summary>
        /// Returns a string from resources for a given integer
        /// </summary>
        /// <param name="resourceInteger"></param>
        /// <returns></returns>
        public static string GetString(Int32 resourceInteger)
        {
            // useExtraErrorInfo is false, so only the resource text itself is returned and the
            // empty extra-info string plays no part.
            return GetString(resourceInteger.ToString("X4"), "", false);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns a string from resources for a given integer
        /// </summary>
        /// <param name="resourceName"></param>
        /// <param name="extraErrorInfo"></param>
        /// <param name="useExtraErrorInfo"></param>
        /// <returns></returns>
        private static string GetString(string resourceName, string extraErrorInfo, bool useExtraErrorInfo)
        {
            //fallback for when we cannot locate the resource string
            string returnValue = "BadString";

            // Any exception inside this block is traced in the catch and not rethrown. If it
            // happens before the lookup assigns returnValue, the caller gets BadString.
            try
            {

                // Built only on the first call. Later calls reuse the same manager and do not read
                // the directory path again.
                if (m_resourceManager == null)
                {
                    Uri fpath;
                    // CodeBase is a file URI string. GetDirectoryName drops the assembly file
                    // name, and the Uri's LocalPath turns the remainder back into a plain
                    // filesystem directory.
                    fpath = new Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase));
                    // With a null ResourceSet type, the default set is used. The manager reads
                    // MobileStrings.resources and culture-specific files named
                    // MobileStrings.<culture>.resources from that directory.
                    m_resourceManager =
                    ResourceManager.CreateFileBasedResourceManager("MobileStrings", fpath.LocalPath, null);
                }

                CultureInfo cultureToUse;
                // The calling thread's UI culture picks the file. Threads with different UI
                // cultures can therefore receive different text for the same ID, with the
                // ResourceManager falling back through parent cultures to the neutral file.
                cultureToUse = Thread.CurrentThread.CurrentUICulture;

                // A missing file or unreadable resource raises an exception here, which the catch
                // below logs, leaving the BadString fallback.
                returnValue = m_resourceManager.GetString(resourceName, cultureToUse);

                // A key absent from every file yields null. It is mapped to the same BadString
                // text as a failed lookup, so callers cannot tell the two cases apart.
                if (returnValue == null)
                {
                    returnValue = "BadString";
                }

                // The extra text goes on its own line, and only when the caller asked for it and
                // supplied something. For example, "Access denied" with extra info "locked"
                // returns "Access denied", a newline, then "locked".
                if (useExtraErrorInfo && !String.IsNullOrEmpty(extraErrorInfo))
                {
                    returnValue = returnValue + Environment.NewLine + extraErrorInfo;
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so a resource problem never reaches UI
                // code that is only building a message.
                AxTrace.TraceException(ex);
            }

            return returnValue;
        }


        /// <summary>
        /// Returns a string from resources for a given enumeration
        /// </summary>
        /// <param name="enumValue"></param>
        /// <returns></returns>
        public static string GetEnumText(Enum enumValue)
        {
            //fallback for when we cannot locate the resource string
            string returnValue;

            try
            {
                // Same lazy creation as in GetString, but against the EnumStrings files in the
                // same directory.
                if (m_resourceManagerEnum == null)
                {
                    Uri fpath;
                    fpath = new Uri(Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase));
                    m_resourceManagerEnum =
                    ResourceManager.CreateFileBasedResourceManager("EnumStrings", fpath.LocalPath, null);
                }

                CultureInfo cultureToUse;
                cultureToUse = Thread.CurrentThread.CurrentUICulture;

                Type enumType = enumValue.GetType();

                // Formatting a Type with {0} gives its namespace-qualified name. For example,
                // ManualCalculationType.MACE produces the key
                // "Garvidor.Enterprise.Common.ManualCalculationType.MACE".
                string resKey = string.Format("{0}.{1}", enumType, Enum.GetName(enumType, enumValue));

                string resourceValue = m_resourceManagerEnum.GetString(resKey, cultureToUse);


                // Keys written with an underscore between type and member are accepted as a second
                // form, such as "Garvidor.Enterprise.Common.ManualCalculationType_MACE". An empty
                // resource value counts as missing, the same as null.
                if (String.IsNullOrEmpty(resourceValue))
                {
                    resKey = String.Format("{0}_{1}", enumType, Enum.GetName(enumType, enumValue));
                    resourceValue = m_resourceManagerEnum.GetString(resKey, cultureToUse);

                    if (String.IsNullOrEmpty(resourceValue))
                    {
                        // With neither key present, the member name is shown as is, so an enum
                        // without a resource entry still displays readable text.
                        resourceValue = enumValue.ToString();
                    }
                }

                returnValue = resourceValue;
            }
            catch (System.Exception ex)
            {
                AxTrace.TraceException(ex);
                // On any exception the same member-name fallback applies, so this method does not
                // return BadString the way GetString does.
                returnValue = enumValue.ToString();
            }

            return returnValue;
        }

        #endregion

    }

}
