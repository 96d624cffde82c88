/*
 * Calls the remote VIN web service through the belufrance proxy and turns its reply into a
 * VINResult. The URL, user name, password, and country and language codes come from one of two
 * sources: appSettings, read through GetConfig in the default constructor, or constructor
 * arguments checked for emptiness. CreateService builds the proxy on the first lookup, and later
 * lookups reuse it; the process's default credentials are set on it before every call. Each
 * LookupVIN overload maps the service's five-digit rc string to a message and a VINResultCode,
 * throws VINServiceException for any other code, and copies the returned vehicle fields.
 */
using System;
using System.Configuration;
using System.Net;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Common;

using Garvidor.Enterprise.Business.VINWebService;

namespace Garvidor.Enterprise.Business
{
    public class VINService : ProxyClientServiceBase, IVINServiceProvider
    {
        /// <summary>
        /// Created by CreateService on the first lookup and kept for the life of this object, so
        /// ServiceUrl is applied to the proxy only once.
        /// </summary>
        private belufrance m_service;
        private string m_serviceUrl;
        private string m_username;
        private string m_password;
        /// <summary>
        /// Country and language codes sent with every request, held as strings such as GB and EN.
        /// </summary>
        private string m_vincc;
        private string m_vinlc;

        /// <summary>
        /// public constructor
        /// </summary>
        public VINService() : base()
        {
            // Runs after the base constructor, so the first lookup uses these appSettings values;
            // unlike the five-argument constructor, no check for emptiness is made here.
            this.GetConfig();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serviceUrl"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public VINService(string serviceUrl, string username, string password)
            : this(serviceUrl, username, password, VINCountryCode.GB, VINLanuageCode.EN)
        {
        }

        /// <summary>
        /// Alternate Constructor that allows language to be specified
        /// </summary>
        /// <param name="serviceUrl"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="countryCode"></param>
        /// <param name="languageCode"></param>
        public VINService(string serviceUrl, string username, string password, VINCountryCode countryCode, VINLanuageCode languageCode)
        {
            // Null and empty strings are both rejected with ArgumentNullException, so an empty
            // value is treated the same as a missing one.
            if (string.IsNullOrEmpty(serviceUrl))
            {
                throw new ArgumentNullException("serviceUrl");
            }
            if (string.IsNullOrEmpty(username))
            {
                throw new ArgumentNullException("username");
            }
            if (string.IsNullOrEmpty(password))
            {
                throw new ArgumentNullException("password");
            }

            // This constructor does not call GetConfig, so appSettings are not read and only these
            // arguments are used.
            this.m_serviceUrl = serviceUrl;
            this.m_username = username;
            this.m_password = password;
            // Stores the enum member name, so VINCountryCode.GB is sent as the string GB; the
            // language code is stored the same way.
            this.m_vincc = countryCode.ToString();
            this.m_vinlc = languageCode.ToString();
        }

        /// <summary>
        /// Gets the service URL.
        /// </summary>
        /// <value>The service URL.</value>
        public string ServiceUrl
        {
            get
            {
                return this.m_serviceUrl;
            }
        }

        /// <summary>
        /// Gets the username.
        /// </summary>
        /// <value>The username.</value>
        public string Username
        {
            get
            {
                return this.m_username;
            }
        }

        /// <summary>
        /// Gets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get
            {
                return this.m_password;
            }
        }

        /// <summary>
        /// Gets the country code.
        /// </summary>
        /// <value>The country code.</value>
        public string CountryCode
        {
            get
            {
                return this.m_vincc;
            }
        }

        /// <summary>
        /// Gets the language code.
        /// </summary>
        /// <value>The language code.</value>
        public string LanguageCode
        {
            get
            {
                return this.m_vinlc;
            }
        }

        /// <summary>
        /// Calls web services to resolve VIN number.
        /// </summary>
        /// <param name="vinNumber">The vin number.</param>
        /// <returns></returns>
        public VINResult LookupVIN(EntityDocument assessmentDoc, string vinNumber)
        {
            // Builds the proxy only on the first call; every later call reuses the same instance.
            if (this.m_service == null)
            {
                this.CreateService();
            }
            // Sets the proxy to the running process's default Windows credentials before each
            // request.
            this.m_service.Credentials = CredentialCache.DefaultCredentials;
            // Makes a blocking SOAP request. Transport or SOAP failures surface as exceptions from
            // the proxy rather than as result codes.
            Vinresult result = this.m_service.GetVinResult(m_username, m_password, vinNumber, m_vincc, m_vinlc);
            // The result starts at OK, so code 00000 leaves ResultCode OK and Message null. This
            // overload never assigns MatchType, so that property keeps the enum's zero value.
            VINResult returnResult = new VINResult();
            // Codes are compared as exact strings. A code without leading zeros such as 1107, a
            // null rc, or a code that VINResultCode lists but this switch lacks, such as 01224,
            // all reach default and throw.
            switch (result.rc)
            {
                // Codes 01107 to 01114 report a missing part of the vehicle data. The messages are
                // literals here, not read from VINResultCode's Description attributes, so changing
                // one leaves the other unchanged.
                case "01107":
                    returnResult.Message = "No manufacturer - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoManufacturer;
                    break;
                case "01108":
                    returnResult.Message = "No model - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoModel;
                    break;
                case "01109":
                    returnResult.Message = "No submodel - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoSubModel;
                    break;
                case "01110":
                    returnResult.Message = "No build date - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoBuildDate;
                    break;
                case "01112":
                    returnResult.Message = "No engine - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoEngine;
                    break;
                case "01113":
                    returnResult.Message = "No enterior - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoEnterior;
                    break;
                case "01114":
                    returnResult.Message = "No paint";
                    returnResult.ResultCode = VINResultCode.NoPaint;
                    break;
                case "01103":
                    returnResult.Message = "NOTFOUND";
                    returnResult.ResultCode = VINResultCode.NotFound;
                    break;
                case "01120":
                    returnResult.Message = "VIN_INVALID";
                    returnResult.ResultCode = VINResultCode.InvalidVIN;
                    break;
                case "01121":
                    returnResult.Message = "DATA_ERROR";
                    returnResult.ResultCode = VINResultCode.DataError;
                    break;
                case "01122":
                    returnResult.Message = "MODEL_TOO_OLD";
                    returnResult.ResultCode = VINResultCode.ModelTooOld;
                    break;
                case "01123":
                    returnResult.Message = "INVALID_CHAR";
                    returnResult.ResultCode = VINResultCode.InvalidChar;
                    break;
                case "01124":
                    returnResult.Message = "NOT_17_DIGIT";
                    returnResult.ResultCode = VINResultCode.InvalidNumberOfDigits;
                    break;
                case "01998":
                    returnResult.Message = "BMW_TIMEOUT";
                    returnResult.ResultCode = VINResultCode.BMWTimeout;
                    break;
                case "01999":
                    returnResult.Message = "DC_TIMEOUT";
                    returnResult.ResultCode = VINResultCode.DcTimeOut;
                    break;
                // Only this code appends the service's own msg text; rc 99999 with msg X gives the
                // message UNKNOWN_ERROR - X.
                case "99999":
                    returnResult.Message = string.Format("UNKNOWN_ERROR - {0}", result.msg);
                    returnResult.ResultCode = VINResultCode.UnknownError;
                    break;
                case "00000":
                    break;
                // Any unlisted code throws, so the caller gets no VINResult at all for it.
                default:
                    throw new VINServiceException(string.Format("Unknown VIN Service code {0}", result.rc));
            }

            // Vehicle fields are copied for every code that did not throw, error codes included,
            // so callers need to check ResultCode before relying on them.
            returnResult.Model = result.md;
            returnResult.Manufacturer = result.mf;
            returnResult.ModelOptions = result.mos;
            returnResult.SubModel = result.sm;
            returnResult.Version = result.version;
            returnResult.VIN = result.vin;

            return returnResult;

        }

        /// <summary>
        /// Performs the same request and code mapping as the two-argument overload, and also sets
        /// MatchType. The missing-part codes and 00000 give VINComplete; every other handled code
        /// gives NoMatch, in line with the MatchType attributes on the VINResultCode members.
        /// </summary>
        public VINResult LookupVIN(string vinNumber)
        {
            if (this.m_service == null)
            {
                this.CreateService();
            }
            // Sets default credentials before each request, the same as the other overload.
            this.m_service.Credentials = CredentialCache.DefaultCredentials;
            Vinresult result = this.m_service.GetVinResult(m_username, m_password, vinNumber, m_vincc, m_vinlc);
            VINResult returnResult = new VINResult();
            switch (result.rc)
            {
                // Example: rc 01108 gives Message "No model - may be more missing", ResultCode
                // NoModel and MatchType VINComplete, because the vehicle fields that did come back
                // are still copied below.
                case "01107":
                    returnResult.Message = "No manufacturer - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoManufacturer;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01108":
                    returnResult.Message = "No model - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoModel;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01109":
                    returnResult.Message = "No submodel - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoSubModel;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01110":
                    returnResult.Message = "No build date - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoBuildDate;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01112":
                    returnResult.Message = "No engine - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoEngine;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01113":
                    returnResult.Message = "No enterior - may be more missing";
                    returnResult.ResultCode = VINResultCode.NoEnterior;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                case "01114":
                    returnResult.Message = "No paint";
                    returnResult.ResultCode = VINResultCode.NoPaint;
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                // From 01103 onward every handled code is treated as no usable match.
                case "01103":
                    returnResult.Message = "NOTFOUND";
                    returnResult.ResultCode = VINResultCode.NotFound;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01120":
                    returnResult.Message = "VIN_INVALID";
                    returnResult.ResultCode = VINResultCode.InvalidVIN;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01121":
                    returnResult.Message = "DATA_ERROR";
                    returnResult.ResultCode = VINResultCode.DataError;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01122":
                    returnResult.Message = "MODEL_TOO_OLD";
                    returnResult.ResultCode = VINResultCode.ModelTooOld;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01123":
                    returnResult.Message = "INVALID_CHAR";
                    returnResult.ResultCode = VINResultCode.InvalidChar;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01124":
                    returnResult.Message = "NOT_17_DIGIT";
                    returnResult.ResultCode = VINResultCode.InvalidNumberOfDigits;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01998":
                    returnResult.Message = "BMW_TIMEOUT";
                    returnResult.ResultCode = VINResultCode.BMWTimeout;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                case "01999":
                    returnResult.Message = "DC_TIMEOUT";
                    returnResult.ResultCode = VINResultCode.DcTimeOut;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                // Example: rc 99999 with msg X gives Message UNKNOWN_ERROR - X, ResultCode
                // UnknownError and MatchType NoMatch.
                case "99999":
                    returnResult.Message = string.Format("UNKNOWN_ERROR - {0}", result.msg);
                    returnResult.ResultCode = VINResultCode.UnknownError;
                    returnResult.MatchType = Entities.MatchTypeEnum.NoMatch;
                    break;
                // Success keeps ResultCode OK from the constructor and leaves Message null; only
                // the match type is assigned.
                case "00000":
                    returnResult.MatchType = Entities.MatchTypeEnum.VINComplete;
                    break;
                default:
                    // An unlisted code, a null rc, or one lacking leading zeros ends here with
                    // VINServiceException, the same as in the other overload.
                    throw new VINServiceException(string.Format("Unknown VIN Service code {0}", result.rc));
            }

            // Copied after the switch for every handled code, including NoMatch ones.
            returnResult.Model = result.md;
            returnResult.Manufacturer = result.mf;
            returnResult.ModelOptions = result.mos;
            returnResult.SubModel = result.sm;
            returnResult.Version = result.version;
            returnResult.VIN = result.vin;

            return returnResult;

        }
        /// <summary>
        /// Gets the config.
        /// </summary>
        protected override void GetConfig()
        {
            // Lets the base class read its own settings first; this class then fills its own
            // fields.
            base.GetConfig();

            // AppSettings returns null for a missing key, and these values are stored without any
            // check.
            this.m_serviceUrl = ConfigurationManager.AppSettings["VINSvcUrl"];
            this.m_username = ConfigurationManager.AppSettings["VINSvcUsername"];
            this.m_password = ConfigurationManager.AppSettings["VINSvcPassword"];
            // Country and language arrive as raw strings here rather than through the
            // VINCountryCode and VINLanuageCode enums, so whatever the configuration holds is sent
            // to the service.
            this.m_vincc = ConfigurationManager.AppSettings["VINSvcCountryCode"];
            this.m_vinlc = ConfigurationManager.AppSettings["VINSvcLanguageCode"];
        }


        /// <summary>
        /// Builds the proxy, points it at ServiceUrl and passes it to the base class's
        /// InitServiceForProxy; the lookups call it only while m_service is null.
        /// </summary>
        private void CreateService()
        {
            this.m_service = new belufrance();
            this.m_service.Url = ServiceUrl;
            this.InitServiceForProxy(this.m_service);
        }
    }
}
