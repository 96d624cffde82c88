/*
 * Looks up push web-service configurations (AGTPushConfigINS with their AGTPushConfigHDR) by bus
 * role, rule group and web-service type. It turns the header's stored XML into a WCF
 * BasicHttpBinding plus credentials, wrapped in a WebServiceInvoker. GetConfigurationInsurance
 * returns null when nothing matches. GetAgtPushConfig first resolves a RuleGroupAction and throws
 * if either lookup comes back empty. The GenerateConfigurationByRule overloads open their own
 * AEPersistence, pick a configuration and return it in a ConfigurationByRuleGroup; only the
 * company-id overloads also build the invoker. Binding XML is parsed into the Model classes
 * through Utilities.XmlDeserializeFromString, and each non-empty attribute overrides a WCF
 * default.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using Garvidor.Architectural.WebServiceUtilities;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using PelveVo.Util;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using PelveVo.Model;
using System.ServiceModel.Security;
using System.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Xml.XPath;
using System.Net.NetworkInformation;

namespace PelveVo
{
    /// <summary>
    /// Result of the GenerateConfigurationByRule overloads: AGTPushConfigINS is always filled,
    /// while WebServiceInvoker is filled only by the company-id overloads and left null by the
    /// others.
    /// </summary>
    public class ConfigurationByRuleGroup
    {
        public WebServiceInvoker WebServiceInvoker { get; set; }

        public AGTPushConfigINS AGTPushConfigINS { get; set; }

        public AeeXSLTransform AeeXSLTransform { get; set; }
    }

    public class PushSubscriptorHelper
    {
        /// <summary>
        /// Returns the first AGTPushConfigINS matching the bus role, the web-service type and any
        /// action of the rule group, or null when none match; callers decide whether null is an
        /// error.
        /// </summary>
        private AGTPushConfigINS GetConfigurationInsurance(AEPersistence persistence, AeeBusRole aeeBusRole, AeeRuleGroup aeeRuleGroup, AGTTypeWebServicesEnum agtTypeWebServicesEnum)
        {
            AGTPushConfigINS agtPushConfigINS = null;

            // fields and parameters are parallel arrays: the name at each index binds the value at
            // the same index and must match a :name placeholder in the filter.
            // Convert.ToInt32(false) is 0, so only rows with ISVALDETIACOMPANY = 0 qualify.
            string[] fields = { "aeebusrole", "isValdeTiaCompany", "p_TypewebServices", "p_AeeRuleGroup" };
            object[] parameters = {
                                      aeeBusRole.OBID.ToByteArray(),
                                      Convert.ToInt32(false),
                                      (int)agtTypeWebServicesEnum,
                                      aeeRuleGroup.OBID
                                  };

            // The subquery accepts any RuleGroupAction of the rule group, so the action is not
            // narrowed here as it is in GetAgtPushConfig. With several matches the first row
            // returned wins. AGTPushConfigHDR is passed as the related entity that callers read
            // afterwards.
            EntityList entityList = persistence.Search(
                "AEEBUSROLE_FK = :aeebusrole AND ISVALDETIACOMPANY = :isValdeTiaCompany AND TYPEWEBSERVICES_FK = :p_TypewebServices AND RULEGROUPACTION_FK IN ( SELECT OBID "
                + " FROM RULEGROUPACTION WHERE AEERULEGROUP_FK  = :p_AeeRuleGroup)", null, typeof(AGTPushConfigINS), new[] { "AGTPushConfigHDR" }, fields, parameters, 0);

            if (entityList != null && entityList.Count > 0)
            {
                agtPushConfigINS = (AGTPushConfigINS)entityList[0];
            }

            return agtPushConfigINS;
        }

        /// <summary>
        /// Two-step lookup that never returns null. It first finds the RuleGroupAction for the rule
        /// group and action, then the AGTPushConfigINS for the company, the web-service type and
        /// that RuleGroupAction. Either empty search throws ApplicationException, and when several
        /// rows match, the first is taken.
        /// </summary>
        private AGTPushConfigINS GetAgtPushConfig(AEPersistence persistence, System.Guid companyId, System.Guid ruleGroupId, AGTTypeWebServicesEnum agtTypeWebServicesEnum, AGTActionEnum agtAction)
        {
            AGTPushConfigINS agtPushConfigINS = null;
            string[] fields = { "p_AeeRuleGroup", "p_Action" };
            object[] parameters = {
                                      ruleGroupId.ToByteArray(),
                                      (int)agtAction
                                  };

            // The placeholder prefix comes from persistence.ParameterCharacter; with ':' the
            // filter reads AEERULEGROUP_FK  = :p_AeeRuleGroup AND ACTION_FK = :p_Action.
            string searchExpression = string.Format("AEERULEGROUP_FK  = {0}p_AeeRuleGroup AND ACTION_FK = {0}p_Action", persistence.ParameterCharacter);

            // Guids are bound as byte arrays from ToByteArray and enums as their int values; both
            // searches in this method use this encoding.
            EntityList ruleGroupActionList = persistence.Search(searchExpression, string.Empty, typeof(RuleGroupAction), fields, parameters, 0);
            if (ruleGroupActionList == null || ruleGroupActionList.Count <= 0)
            {
                throw new ApplicationException(string.Format("AEERULEGROUP {0} not tiene una asociación con RuleGroupAction {1}", ruleGroupId, agtTypeWebServicesEnum.ToString("f")));
            }

            // Only the first RuleGroupAction is used; its OBID, converted to bytes, ties the
            // second search to it.
            RuleGroupAction ruleGroupAction = (RuleGroupAction)ruleGroupActionList[0];


            // fields and parameters are replaced rather than extended, because the second search
            // binds its own three names.
            fields = new[] { "p_aeeBusRoleId", "p_TypewebServices", "p_AeeRuleGroupAction" };
            parameters = new object[] {
                                      companyId.ToByteArray(),
                                      (int)agtTypeWebServicesEnum,
                                      ruleGroupAction.OBID.ToByteArray()
                                  };

            searchExpression = string.Format("AEEBUSROLE_FK = {0}p_aeeBusRoleId AND TYPEWEBSERVICES_FK = {0}p_TypewebServices AND RULEGROUPACTION_FK = {0}p_AeeRuleGroupAction",
                                                           persistence.ParameterCharacter);

            EntityList entityList = persistence.Search(searchExpression, null, typeof(AGTPushConfigINS), new[] { "AGTPushConfigHDR" }, fields, parameters, 0);

            if (entityList == null || entityList.Count <= 0)
            {
                throw new ApplicationException(string.Format("AGTPushConfigINS not tiene una asociación con RuleGroupAction {1}", ruleGroupId, ruleGroupAction.OBID));
            }

            agtPushConfigINS = (AGTPushConfigINS)entityList[0];

            return agtPushConfigINS;
        }

        /// <summary>
        /// Builds an invoker straight from the database. It reloads the configuration through
        /// GetAgtPushConfig, so the same lookup rules and exceptions apply, then converts the
        /// header's XML settings. Unlike the overload that takes an AGTPushConfigINS, this one has
        /// no fallback binding when WSBinding is null, so the BasicHttpBinding keeps its WCF
        /// defaults.
        /// </summary>
        public WebServiceInvoker GetWebServiceInvokerByCompanyId(AEPersistence persistence, System.Guid companyId, Guid ruleGroupId, AGTTypeWebServicesEnum agtTypeWebServicesEnum, AGTActionEnum agtAction)
        {
            WebServiceInvoker webServiceInvokerCompany = null;

            AGTPushConfigINS agtPushConfigINS = GetAgtPushConfig(persistence, companyId, ruleGroupId, agtTypeWebServicesEnum, agtAction);

            // A configuration without a header is rejected before any URL or credential is read.
            AGTPushConfigHDR agtPushConfigHDR = agtPushConfigINS.AGTPushConfigHDR;

            if (agtPushConfigHDR == null)
                throw new ApplicationException(string.Format("AGTPushConfigHDR no esta configurado para AGTPushConfigINS {0}", agtPushConfigINS.OBID));

            /*=======URL=======*/
            string endPointServiceCompany = agtPushConfigINS.UrlCompany;
            // A null UrlCompany throws ArgumentNullException, and a relative or malformed one
            // throws UriFormatException.
            Uri endpoint = new Uri(endPointServiceCompany);
            /*=======URL=======*/

            NetworkCredential networkCredential = null;

            ClientCredentials clientCredentials = null;

            // Starts from WCF defaults; each setting below replaces one only when its XML value is
            // non-empty.
            BasicHttpBinding basicHttpBinding = new BasicHttpBinding();

            // XmlDeserializeFromString swallows parse errors, so malformed XML leaves
            // networkCredential null instead of throwing.
            if (agtPushConfigHDR.NetworkCredential != null)
            {
                networkCredential = Utilities.XmlDeserializeFromString<NetworkCredential>(agtPushConfigHDR.NetworkCredential);
            }

            if (agtPushConfigHDR.ClientCredentials != null)
            {
                ZendarexClientCredentials configClientCredentials = Utilities.XmlDeserializeFromString<ZendarexClientCredentials>(agtPushConfigHDR.ClientCredentials);

                // This null check covers malformed ClientCredentials XML, for which the
                // deserializer returns null instead of throwing.
                if (configClientCredentials != null)
                {
                    clientCredentials = new ClientCredentials();
                    clientCredentials.UserName.UserName = configClientCredentials.UserName;
                    clientCredentials.UserName.Password = configClientCredentials.Password;
                }
            }

            // The stored XML must have a GalvoVanBasicHttpBinding root holding one binding
            // element, the shape of the Model classes.
            if (agtPushConfigHDR.WSBinding != null)
            {
                GalvoVanBasicHttpBinding galvoVanBasicHttpBinding = Utilities.XmlDeserializeFromString<GalvoVanBasicHttpBinding>(agtPushConfigHDR.WSBinding);

                if (galvoVanBasicHttpBinding.Binding != null)
                {
                    // Convert.ToBoolean accepts "true" or "FALSE" in any casing but throws
                    // FormatException on "1" or "yes".
                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.AllowCookies))
                        basicHttpBinding.AllowCookies = Convert.ToBoolean(galvoVanBasicHttpBinding.Binding.AllowCookies);       //"false"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.BypassProxyOnLocal))
                        basicHttpBinding.BypassProxyOnLocal = Convert.ToBoolean(galvoVanBasicHttpBinding.Binding.BypassProxyOnLocal);   //"false"

                    // TimeSpan.Parse reads "00:01:00" as one minute; "5" alone would be five days,
                    // and an unparseable string throws FormatException.
                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.CloseTimeout))
                        basicHttpBinding.CloseTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.CloseTimeout);       //"00:01:00"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.OpenTimeout))
                        basicHttpBinding.OpenTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.OpenTimeout);        //"00:01:00"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.SendTimeout))
                        basicHttpBinding.SendTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.SendTimeout);        //"00:01:00"

                    if (galvoVanBasicHttpBinding.Binding.Security != null)
                    {
                        // Whenever a security element is present the whole BasicHttpSecurity is
                        // replaced, so mode, transport and message start from defaults before the
                        // attributes below apply.
                        basicHttpBinding.Security = new BasicHttpSecurity();

                        // Enum.Parse is case-sensitive here: "Transport" parses, while "transport"
                        // throws ArgumentException.
                        if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Mode))
                            basicHttpBinding.Security.Mode = (BasicHttpSecurityMode)Enum.Parse(typeof(BasicHttpSecurityMode), galvoVanBasicHttpBinding.Binding.Security.Mode); //None

                        if (galvoVanBasicHttpBinding.Binding.Security.Transport != null)
                        {
                            // Transport security is rebuilt only when a transport element exists;
                            // otherwise the defaults of the fresh BasicHttpSecurity remain.
                            basicHttpBinding.Security.Transport = new HttpTransportSecurity();

                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Transport.ClientCredentialType))
                                basicHttpBinding.Security.Transport.ClientCredentialType = (HttpClientCredentialType)Enum.Parse(typeof(HttpClientCredentialType), galvoVanBasicHttpBinding.Binding.Security.Transport.ClientCredentialType);    //None

                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Transport.ProxyCredentialType))
                                basicHttpBinding.Security.Transport.ProxyCredentialType = (HttpProxyCredentialType)Enum.Parse(typeof(HttpProxyCredentialType), galvoVanBasicHttpBinding.Binding.Security.Transport.ProxyCredentialType);        //None
                        }

                        // Only the credential type is taken from the message element.
                        if (galvoVanBasicHttpBinding.Binding.Security.Message != null)
                        {
                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Message.ClientCredentialType))
                                basicHttpBinding.Security.Message.ClientCredentialType = (BasicHttpMessageCredentialType)Enum.Parse(typeof(BasicHttpMessageCredentialType), galvoVanBasicHttpBinding.Binding.Security.Message.ClientCredentialType);
                        }
                    }
                }
            }

            // Client credentials take precedence over the network credential; when neither XML is
            // stored, the network-credential constructor receives null.
            webServiceInvokerCompany = clientCredentials != null
                ? new WebServiceInvoker(endpoint, clientCredentials, basicHttpBinding)
                : new WebServiceInvoker(endpoint, networkCredential, basicHttpBinding);

            return webServiceInvokerCompany;
        }

        /// <summary>
        /// Builds an invoker from a configuration the caller already loaded, with no further
        /// lookup. When WSBinding is null it falls back to a fixed binding instead of WCF defaults.
        /// It always uses the ClientCredentials constructor, passing null when the header has no
        /// ClientCredentials XML.
        /// </summary>
        public WebServiceInvoker GetWebServiceInvokerByCompanyId(AEPersistence persistence, AGTPushConfigINS agtPushConfigINS)
        {
            WebServiceInvoker webServiceInvokerCompany = null;

            AGTPushConfigINS configINS = agtPushConfigINS;

            AGTPushConfigHDR agtPushConfigHDR = configINS.AGTPushConfigHDR;

            if (agtPushConfigHDR == null)
                throw new ApplicationException(string.Format("AGTPushConfigHDR no esta configurado para AGTPushConfigINS {0}", configINS.OBID));

            /*=======URL=======*/
            string endPointServiceCompany = configINS.UrlCompany;
            Uri endpoint = new Uri(endPointServiceCompany);
            /*=======URL=======*/

            NetworkCredential networkCredential = null;

            ClientCredentials clientCredentials = null;

            BasicHttpBinding basicHttpBinding = new BasicHttpBinding();

            if (agtPushConfigHDR.NetworkCredential != null)
            {
                //Credenciales de login Windows
                networkCredential = Utilities.XmlDeserializeFromString<NetworkCredential>(agtPushConfigHDR.NetworkCredential);
            }

            // A ClientCredentials object is created only when ClientCredentials XML is stored; its
            // user name and password come straight from the deserialized
            // ZendarexClientCredentials.
            if (agtPushConfigHDR.ClientCredentials != null)
            {
                ZendarexClientCredentials configClientCredentials = Utilities.XmlDeserializeFromString<ZendarexClientCredentials>(agtPushConfigHDR.ClientCredentials);

                clientCredentials = new ClientCredentials();
                clientCredentials.UserName.UserName = configClientCredentials.UserName;
                clientCredentials.UserName.Password = configClientCredentials.Password;
            }

            if (agtPushConfigHDR.WSBinding != null)
            {
                GalvoVanBasicHttpBinding galvoVanBasicHttpBinding = Utilities.XmlDeserializeFromString<GalvoVanBasicHttpBinding>(agtPushConfigHDR.WSBinding);

                if (galvoVanBasicHttpBinding.Binding != null)
                {
                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.AllowCookies))
                        basicHttpBinding.AllowCookies = Convert.ToBoolean(galvoVanBasicHttpBinding.Binding.AllowCookies);       //"false"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.BypassProxyOnLocal))
                        basicHttpBinding.BypassProxyOnLocal = Convert.ToBoolean(galvoVanBasicHttpBinding.Binding.BypassProxyOnLocal);   //"false"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.CloseTimeout))
                        basicHttpBinding.CloseTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.CloseTimeout);       //"00:01:00"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.OpenTimeout))
                        basicHttpBinding.OpenTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.OpenTimeout);        //"00:01:00"

                    if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.SendTimeout))
                        basicHttpBinding.SendTimeout = TimeSpan.Parse(galvoVanBasicHttpBinding.Binding.SendTimeout);        //"00:01:00"

                    if (galvoVanBasicHttpBinding.Binding.Security != null)
                    {
                        basicHttpBinding.Security = new BasicHttpSecurity();

                        if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Mode))
                            basicHttpBinding.Security.Mode = (BasicHttpSecurityMode)Enum.Parse(typeof(BasicHttpSecurityMode), galvoVanBasicHttpBinding.Binding.Security.Mode); //None

                        if (galvoVanBasicHttpBinding.Binding.Security.Transport != null)
                        {
                            basicHttpBinding.Security.Transport = new HttpTransportSecurity();

                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Transport.ClientCredentialType))
                                basicHttpBinding.Security.Transport.ClientCredentialType = (HttpClientCredentialType)Enum.Parse(typeof(HttpClientCredentialType), galvoVanBasicHttpBinding.Binding.Security.Transport.ClientCredentialType);    //None

                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Transport.ProxyCredentialType))
                                basicHttpBinding.Security.Transport.ProxyCredentialType = (HttpProxyCredentialType)Enum.Parse(typeof(HttpProxyCredentialType), galvoVanBasicHttpBinding.Binding.Security.Transport.ProxyCredentialType);        //None
                        }

                        if (galvoVanBasicHttpBinding.Binding.Security.Message != null)
                        {
                            if (!String.IsNullOrEmpty(galvoVanBasicHttpBinding.Binding.Security.Message.ClientCredentialType))
                                basicHttpBinding.Security.Message.ClientCredentialType = (BasicHttpMessageCredentialType)Enum.Parse(typeof(BasicHttpMessageCredentialType), galvoVanBasicHttpBinding.Binding.Security.Message.ClientCredentialType);
                        }
                    }
                }
            }
            else
            {
                // Fallback for a header without WSBinding: Transport security mode with HTTP Basic
                // authentication, no proxy credentials, an empty realm and UserName as the message
                // credential type.
                basicHttpBinding = new BasicHttpBinding();
                basicHttpBinding.Security.Mode = BasicHttpSecurityMode.Transport;
                basicHttpBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                basicHttpBinding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
                basicHttpBinding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
                basicHttpBinding.Security.Transport.Realm = string.Empty;

                // Open, close and send timeouts become five minutes, against the one-minute WCF
                // defaults that remain when WSBinding is present but leaves them empty.
                basicHttpBinding.OpenTimeout = new TimeSpan(0, 5, 0);
                basicHttpBinding.CloseTimeout = new TimeSpan(0, 5, 0);
                basicHttpBinding.SendTimeout = new TimeSpan(0, 5, 0);
            }

            webServiceInvokerCompany = new WebServiceInvoker(endpoint, clientCredentials, basicHttpBinding);

            return webServiceInvokerCompany;
        }

        /// <summary>
        /// Finds the INTERNAL web-service configuration for the insurer's bus role and the given
        /// rule group, checks it, and returns it without building an invoker. A missing
        /// configuration or an empty UrlCompany is traced through AxTrace and thrown as
        /// ApplicationException.
        /// </summary>
        public ConfigurationByRuleGroup GenerateConfigurationByRule(AeeBusRole insurance, AeeRuleGroup aeeRuleGroup, WorkProvider workProviderOfCompany)
        {
            ConfigurationByRuleGroup configurationByRuleGroup = new ConfigurationByRuleGroup();

            using (AEPersistence persistence = new AEPersistence())
            {
                AeeRuleGroup ruleGroup = aeeRuleGroup;

                // GetConfigurationInsurance returns null rather than throwing, so the check below
                // turns an absent configuration into the error.
                AGTPushConfigINS agtPushConfigINS = GetConfigurationInsurance(persistence, insurance, ruleGroup, AGTTypeWebServicesEnum.INTERNAL);

                if (agtPushConfigINS == null)
                {
                    string message = string.Format("No esta especificado un webServices para: {0}.", insurance.Description);
                    AxTrace.TraceException(message);
                    throw new ApplicationException(message);
                }

                /*=======URL=======*/
                string endPointServiceInsuranceCompany = agtPushConfigINS.UrlCompany;
                ClientCredentials credentialsService = new ClientCredentials();
                credentialsService.UserName.UserName = agtPushConfigINS.AGTPushConfigHDR.EndPointUser;
                credentialsService.UserName.Password = agtPushConfigINS.AGTPushConfigHDR.EndPointPassword;

                if (string.IsNullOrEmpty(endPointServiceInsuranceCompany))
                {
                    string message = string.Format("Url invalida para: {0}.", insurance.Description);
                    AxTrace.TraceException(message);
                    throw new ApplicationException(message);
                }

                // An empty URL was rejected above; a non-empty value that is not an absolute URI
                // still throws UriFormatException here.
                Uri endpoint = new Uri(endPointServiceInsuranceCompany);
                /*=======URL=======*/

                configurationByRuleGroup.WebServiceInvoker = null;
                // On this path only AGTPushConfigINS is returned; WebServiceInvoker and
                // AeeXSLTransform stay null.
                configurationByRuleGroup.AeeXSLTransform = null;
                configurationByRuleGroup.AGTPushConfigINS = agtPushConfigINS;
            }

            return configurationByRuleGroup;
        }

        /// <summary>
        /// Same checks as the overload above, except that the rule group is first loaded by id with
        /// persistence.Find inside the same persistence scope.
        /// </summary>
        public ConfigurationByRuleGroup GenerateConfigurationByRule(AeeBusRole insurance, Guid ruleGroupId)
        {
            ConfigurationByRuleGroup configurationByRuleGroup = new ConfigurationByRuleGroup();

            using (AEPersistence persistence = new AEPersistence())
            {
                AeeRuleGroup ruleGroup = persistence.Find<AeeRuleGroup>(new OID(ruleGroupId), true);

                AGTPushConfigINS agtPushConfigINS = GetConfigurationInsurance(persistence, insurance, ruleGroup, AGTTypeWebServicesEnum.INTERNAL);

                if (agtPushConfigINS == null)
                {
                    string message = string.Format("No esta especificado un webServices para: {0}.", insurance.Description);
                    AxTrace.TraceException(message);
                    throw new ApplicationException(message);
                }

                /*=======URL=======*/
                string endPointServiceInsuranceCompany = agtPushConfigINS.UrlCompany;
                ClientCredentials credentialsService = new ClientCredentials();
                credentialsService.UserName.UserName = agtPushConfigINS.AGTPushConfigHDR.EndPointUser;
                credentialsService.UserName.Password = agtPushConfigINS.AGTPushConfigHDR.EndPointPassword;

                if (string.IsNullOrEmpty(endPointServiceInsuranceCompany))
                {
                    string message = string.Format("Url invalida para: {0}.", insurance.Description);
                    AxTrace.TraceException(message);
                    throw new ApplicationException(message);
                }

                Uri endpoint = new Uri(endPointServiceInsuranceCompany);
                /*=======URL=======*/

                configurationByRuleGroup.WebServiceInvoker = null;
                configurationByRuleGroup.AeeXSLTransform = null;
                configurationByRuleGroup.AGTPushConfigINS = agtPushConfigINS;
            }

            return configurationByRuleGroup;
        }

        /// <summary>
        /// Shortcut that fixes the web-service type to INTERNAL.
        /// </summary>
        public ConfigurationByRuleGroup GenerateConfigurationByRule(System.Guid companyId, Guid ruleGroupId, AGTActionEnum agtAction)
        {
            return GenerateConfigurationByRule(companyId, ruleGroupId, AGTTypeWebServicesEnum.INTERNAL, agtAction);
        }

        /// <summary>
        /// The only overload that fills WebServiceInvoker. GetAgtPushConfig finds the
        /// configuration, throwing if the rule group action or the configuration is missing, and
        /// the invoker is built from that same object. The persistence is disposed after both
        /// calls.
        /// </summary>
        public ConfigurationByRuleGroup GenerateConfigurationByRule(System.Guid companyId, Guid ruleGroupId, AGTTypeWebServicesEnum agtTypeWebServices, AGTActionEnum agtAction)
        {
            ConfigurationByRuleGroup configurationByRuleGroup = new ConfigurationByRuleGroup();

            using (AEPersistence persistence = new AEPersistence())
            {
                configurationByRuleGroup.AGTPushConfigINS = GetAgtPushConfig(persistence, companyId, ruleGroupId, agtTypeWebServices, agtAction);

                // Uses the overload that takes the loaded configuration, so the fallback Transport
                // binding applies when WSBinding is null.
                configurationByRuleGroup.WebServiceInvoker = GetWebServiceInvokerByCompanyId(persistence, configurationByRuleGroup.AGTPushConfigINS);
            }

            return configurationByRuleGroup;
        }
    }
}
