/*
 * Downloads a service's WSDL, plus any external schemas it imports, and generates WCF client proxy
 * code from it with ServiceContractGenerator. It then compiles that code with CodeDom and
 * registers each exported type whose simple name ends in "Client" as a callable service, keyed by
 * full name. Callers discover operations and parameters by reflection, build argument values from
 * an XML string, and invoke an operation on a freshly constructed proxy that uses the stored
 * binding, endpoint and credentials. All of this state is set in a constructor, and the WSDL
 * target namespace captured during parsing is later reused for outgoing headers and for reading
 * replies.
 */
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Net;
using System.Xml;
using System.Xml.Schema;
using System.Web.Services.Description;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.Reflection;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Security.Principal;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using System.ServiceModel.Security;
using System.Configuration;

namespace Garvidor.Architectural.WebServiceUtilities
{
    public class WebServiceInvoker : IDisposable
    {
        #region Variable

        #region Private Variables
        /// <summary>
        /// The assembly compiled from the WSDL; every proxy and data contract instance is created
        /// from it, so a constructor must have built it before any other member is used.
        /// </summary>
        private Assembly _webServiceAssembly;

        /// <summary>
        /// Full names of the registered proxy types, holding the same keys as _availableTypes.
        /// </summary>
        List<string> _services;
        /// <summary>
        /// Maps a proxy's full name to its Type; most lookups use the indexer, so an unknown name
        /// throws KeyNotFoundException, and only EnumerateServiceMethods checks the key first.
        /// </summary>
        Dictionary<string, Type> _availableTypes;
        /// <summary>
        /// Used as the request credentials when downloading the WSDL and schemas, and, when not
        /// null, copied onto the proxy's Windows credential before each call; when null, downloads
        /// send the default credentials.
        /// </summary>
        NetworkCredential _credentials;
        Uri _webServiceUri;
        /// <summary>
        /// Passed with the endpoint address to every proxy constructor; the constructors that take
        /// no binding replace the null with a BasicHttpBinding.
        /// </summary>
        System.ServiceModel.Channels.Binding _defaultBinding;
        /// <summary>
        /// When not null, its user name and password are copied onto every proxy before a call.
        /// </summary>
        ClientCredentials _clientCredentials;
        /// <summary>
        /// Set while the WSDL is parsed; names outgoing message headers and locates the reply
        /// element in the header-aware InvokeMethod.
        /// </summary>
        string _targetNamespace;
        #endregion
        #region Private Properties
        /// <summary>
        /// Queries the assembly again on every access, so the recursive parsing code repeats the
        /// type scan each time it checks a class.
        /// </summary>
        private Type[] ExportedTypes
        {
            get
            {
                return WebServiceAssembly.GetExportedTypes();
            }
        }
        #endregion

        #region Public Properties
        public Assembly WebServiceAssembly
        {
            get { return _webServiceAssembly; }
            private set { _webServiceAssembly = value; }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so a caller's changes affect ExistsServiceName.
        /// </summary>
        public List<string> AvailableServices
        {
            get
            {
                return _services;
            }
        }
        #endregion

        #endregion

        #region Public Methods

        #region Single service/method performance
        /// <summary>
        /// Builds one value per parameter of the named method, in declaration order, by parsing the
        /// same XML for each one; the list can be passed as the args of InvokeMethod. An unknown
        /// service throws KeyNotFoundException, and an unknown method throws once its null
        /// MethodInfo is used.
        /// </summary>
        public List<object> GetParameters(string serviceName, string methodName, string xmlInput)
        {
            List<object> parameterValueList = new List<object>();

            object parameterValue = null;

            foreach (ParameterInfo parameter in GetParameterByMethod(serviceName, methodName))
            {
                parameterValue = GetParameter(parameter, xmlInput);
                parameterValueList.Add(parameterValue);
            }

            return parameterValueList;
        }
        #endregion

        #region Validations.
        /// <summary>
        /// Exact, case-sensitive match against the namespace-qualified proxy name.
        /// </summary>
        public bool ExistsServiceName(string serviceName)
        {
            bool ifExistsServiceName = false;
            ifExistsServiceName = AvailableServices.Contains(serviceName);

            return ifExistsServiceName;
        }
        /// <summary>
        /// Checking the service first keeps EnumerateServiceMethods from throwing, so an unknown
        /// service yields false; only methods declared on the proxy itself can match.
        /// </summary>
        public bool ExistsMethodName(string serviceName, string methodName)
        {
            bool ifExistsMethodName = false;

            if (this.ExistsServiceName(serviceName))
            {
                List<string> methods = this.EnumerateServiceMethods(serviceName);
                ifExistsMethodName = methods.Contains(methodName);
            }
            return ifExistsMethodName;
        }
        #endregion

        #region Reflection methods

        #region Reflection of the service
        /// <summary>
        /// DeclaredOnly leaves out members inherited from the proxy's base class, so only the
        /// generated operations are listed; overloads add the same name more than once.
        /// </summary>
        public List<string> EnumerateServiceMethods(string serviceName)
        {
            List<string> serviceList = new List<string>();

            if (!_availableTypes.ContainsKey(serviceName))
                throw new Exception("Service Not Available");

            Type service = _availableTypes[serviceName];

            MethodInfo[] metodList =
                service.GetMethods(BindingFlags.DeclaredOnly
                | BindingFlags.Instance
                | BindingFlags.Public);
            foreach (MethodInfo mi in metodList)
                serviceList.Add(mi.Name);

            return serviceList;
        }

        /// <summary>
        /// Returns "Type: " followed by the return type's full name, or an empty string when the
        /// method is missing; an overloaded name makes GetMethod throw AmbiguousMatchException.
        /// </summary>
        public string GetOutputServiceMethod(string serviceName, string methodName)
        {
            string outMethod = string.Empty;

            Type service = _availableTypes[serviceName];
            MethodInfo mi = service.GetMethod(methodName);
            if (mi != null)
            {
                outMethod = "Type: " + mi.ReturnType.ToString();
            }

            return outMethod;
        }

        /// <summary>
        /// One entry per parameter, for example "Name: id, Type: System.Int32, Position: 0"; the
        /// list is empty when the method is missing.
        /// </summary>
        public List<string> EnumerateParametersOfServiceMethod(string serviceName, string methodName)
        {
            List<string> serviceParameterList = new List<string>();

            Type service = _availableTypes[serviceName];
            MethodInfo mi = service.GetMethod(methodName);
            if (mi != null)
            {
                foreach (var item in mi.GetParameters())
                    serviceParameterList.Add("Name: " + item.Name + ", Type: " + item.ParameterType.FullName + ", Position: " + item.Position);
            }

            return serviceParameterList;
        }

        /// <summary>
        /// Lists the public properties of a data contract found by full type name; CreateInstance
        /// yields null for an unknown name, and the following GetType call then throws.
        /// </summary>
        public List<string> EnumeratePropertiesOfDataContract(string typeName)
        {
            List<string> serviceParameterList = new List<string>();

            //instance new dataContract.
            var tempResult = instanceDataContract(typeName);

            PropertyInfo[] propertyInfo = tempResult.GetType().GetProperties();
            foreach (var item in propertyInfo)
                serviceParameterList.Add("Name: " + item.Name);

            return serviceParameterList;
        }

        /// <summary>
        /// Returns problem messages, and an empty list means the arguments match. For a method
        /// taking (int, string) called with {1}, the result is "Method requires 2 parameters and
        /// you sent 1".
        /// </summary>
        public List<string> validateInputParameters(string serviceName, string methodName, object[] inputParameters)
        {
            List<string> serviceParameterList = new List<string>();

            Type service = _availableTypes[serviceName];
            MethodInfo mi = service.GetMethod(methodName);

            if (mi != null) //Validate if the method exist.
            {
                ParameterInfo[] prm = mi.GetParameters();
                if (prm.Count() == inputParameters.Count()) //Validate the amount of parameters.
                {
                    //Validate if the input pameters have the same type.
                    for (int i = 0; i < inputParameters.Count(); i++)
                    {
                        // Compares exact runtime types, so a null argument throws
                        // NullReferenceException, and an int sent for a long parameter is reported
                        // as "requires System.Int64 but you sent System.Int32".
                        if (prm[i].ParameterType != inputParameters[i].GetType())
                            serviceParameterList.Add("Parameter in the position [" + i + "] requires " + prm[i].ParameterType + " but you sent " + inputParameters[i].GetType());
                    }
                }
                else
                {
                    serviceParameterList.Add("Method requires " + prm.Count() + " parameters and you sent " + inputParameters.Count());
                }
            }
            else
            {
                serviceParameterList.Add("Method Not Exist");
            }

            return serviceParameterList;
        }

        #endregion

        #region Manejar Contract Datas
        /// <summary>
        /// The name must be the full, case-sensitive type name from the generated assembly; an
        /// unknown name returns null.
        /// </summary>
        public object instanceDataContract(string typeName)
        {
            return _webServiceAssembly.CreateInstance(typeName);
        }

        /// <summary>
        /// Sets a public property by name through reflection; a missing property makes GetProperty
        /// return null, and SetValue then throws.
        /// </summary>
        public void setPropertyDataContract(ref object o, string propertyName, object value)
        {
            o.GetType().GetProperty(propertyName).SetValue(o, value, null);
        }

        /// <summary>
        /// Reads a public property by name; the header-aware InvokeMethod also uses it to fetch the
        /// proxy's InnerChannel.
        /// </summary>
        public object getPropertyDataContract(object o, string propertyName)
        {
            return o.GetType().GetProperty(propertyName).GetValue(o, null);
        }
        #endregion

        #region Consumir servicios
        /// <summary>
        /// Constructs a new proxy for each call through its (Binding, EndpointAddress) constructor,
        /// applies credentials, invokes the operation late-bound and returns its result; the proxy
        /// is disposed afterwards, so no channel is reused between calls.
        /// </summary>
        public object InvokeMethod(string serviceName, string methodName, params object[] args)
        {
            // Create an instance of the requested type on the client channel
            object instance = _webServiceAssembly.CreateInstance(
                serviceName,
                false,
                BindingFlags.CreateInstance,
                null,
                new Object[] {
            _defaultBinding,
            new EndpointAddress(_webServiceUri.ToString())},
                null,
                null);

            // Credentials must be copied onto the proxy before the operation is invoked, because
            // the channel picks them up when it first opens.
            if (_clientCredentials != null)
            {
                // Retrieve the ClientCredentials property of the requested type
                ClientCredentials cc = (ClientCredentials)instance.GetType().InvokeMember("ClientCredentials",
                    BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy,
                    null, instance, null);

                //Asigna las credenciales customizadas.
                cc.UserName.UserName = _clientCredentials.UserName.UserName;
                cc.UserName.Password = _clientCredentials.UserName.Password;
            }

            // Get the Type of the object
            Type type = instance.GetType();

            //Se agregan las credenciasles del usuario.
            if (_credentials != null)
            {
                // Retrieve the ClientCredentials property of the requested type
                PropertyInfo pi = type.GetProperty("ClientCredentials");
                // Reaches the Windows credential through reflection, enables NTLM, supplies the
                // stored NetworkCredential and allows impersonation, which matches the NTLM
                // transport security that the NetworkCredential constructor puts on the binding.
                ClientCredentials cc = (ClientCredentials)pi.GetValue(instance, null);

                PropertyInfo pi2 = cc.GetType().GetProperty("Windows");
                WindowsClientCredential wcc = (WindowsClientCredential)pi2.GetValue(cc, null);

                PropertyInfo pi3 = wcc.GetType().GetProperty("AllowNtlm");
                pi3.SetValue(wcc, true, null);

                PropertyInfo pi4 = wcc.GetType().GetProperty("ClientCredential");
                pi4.SetValue(wcc, _credentials, null);

                PropertyInfo pi5 = wcc.GetType().GetProperty("AllowedImpersonationLevel");
                pi5.SetValue(wcc, TokenImpersonationLevel.Impersonation, null);
            }

            // Call method of instance
            using ((IDisposable)instance)
            {
                // An exception thrown by the operation arrives wrapped in
                // TargetInvocationException, and the using block disposes the proxy whether or not
                // the call fails.
                return type.InvokeMember(methodName,
                       BindingFlags.InvokeMethod,
                       null,
                       instance,
                       args);
            }
        }
        /// <summary>
        /// Adds SOAP headers and parses the reply itself rather than taking the proxy's return
        /// value. expectedResultType serves both as the local name of the reply element and as the
        /// type name given to instanceDataContract, so it must match both; messageHeaders is
        /// enumerated and must not be null.
        /// </summary>
        public object InvokeMethod(string serviceName, string methodName, string expectedResultType, Dictionary<string, object> messageHeaders, params object[] args)
        {
            // Create an instance of the requested type on the client channel
            object instance = _webServiceAssembly.CreateInstance(
                serviceName,
                false,
                BindingFlags.CreateInstance,
                null,
                new Object[] {
            _defaultBinding,
            new EndpointAddress(_webServiceUri.ToString())},
                null,
                null);

            if (_clientCredentials != null)
            {
                // Retrieve the ClientCredentials property of the requested type
                ClientCredentials cc = (ClientCredentials)instance.GetType().InvokeMember("ClientCredentials",
                    BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy,
                    null, instance, null);

                //Asigna las credenciales customizadas.
                cc.UserName.UserName = _clientCredentials.UserName.UserName;
                cc.UserName.Password = _clientCredentials.UserName.Password;
            }
            // Get the Type of the object
            Type type = instance.GetType();

            // An OperationContextScope on the proxy's inner channel makes OperationContext.Current
            // refer to this channel, so headers added inside the scope go out with the call made
            // inside it.
            IClientChannel innerchannel = (IClientChannel)getPropertyDataContract(instance, "InnerChannel");
            using ((IDisposable)instance)
            using (new OperationContextScope(innerchannel))
            {
                foreach (var header in messageHeaders)
                {
                    // Each header takes its name from the key, lives in the WSDL target namespace
                    // and carries the value as its serialized content.
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader(header.Key, _targetNamespace, header.Value));
                }
                //Se agregan las credenciasles del usuario.
                if (_credentials != null)
                {
                    // Retrieve the ClientCredentials property of the requested type
                    PropertyInfo pi = type.GetProperty("ClientCredentials");
                    // Same Windows and NTLM setup as the first InvokeMethod, applied here inside
                    // the operation scope before the call.
                    ClientCredentials cc = (ClientCredentials)pi.GetValue(instance, null);

                    PropertyInfo pi2 = cc.GetType().GetProperty("Windows");
                    WindowsClientCredential wcc = (WindowsClientCredential)pi2.GetValue(cc, null);

                    PropertyInfo pi3 = wcc.GetType().GetProperty("AllowNtlm");
                    pi3.SetValue(wcc, true, null);

                    PropertyInfo pi4 = wcc.GetType().GetProperty("ClientCredential");
                    pi4.SetValue(wcc, _credentials, null);

                    PropertyInfo pi5 = wcc.GetType().GetProperty("AllowedImpersonationLevel");
                    pi5.SetValue(wcc, TokenImpersonationLevel.Impersonation, null);
                }
                // Call method of instance
                type.InvokeMember(methodName,
                       BindingFlags.InvokeMethod,
                       null,
                       instance,
                       args);

                // Grab Reply value from last message and convert to requested type
                PropertyInfo pInfo = OperationContext.Current.GetType().GetProperties(
                BindingFlags.Instance | BindingFlags.NonPublic).Single(pi => pi.Name == "IncomingMessage");
                // Reads the non-public IncomingMessage property of the current context through
                // reflection, which holds the reply to the call just made in this scope; Single
                // throws if no such property exists.
                object message = pInfo.GetValue(OperationContext.Current, null);

                // Convert to string and parse
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver keeps external DTDs and entities from being fetched while the
                // reply text is loaded.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(message.ToString());
                // Takes the first element with that local name in the target namespace; when none
                // exists the indexer yields null and OuterXml throws.
                string result = xmlDoc.GetElementsByTagName(expectedResultType, _targetNamespace)[0].OuterXml;

                // The override root lets the serializer accept an element named expectedResultType
                // in the target namespace, even if the type's own root name differs.
                XmlRootAttribute xRoot = new XmlRootAttribute();
                xRoot.ElementName = expectedResultType;
                xRoot.IsNullable = true;
                xRoot.Namespace = _targetNamespace;

                // The serializer's type comes from a created instance, so an expectedResultType
                // that is not a type in the generated assembly leads to null and an exception.
                XmlSerializer serializer = new XmlSerializer(instanceDataContract(expectedResultType).GetType(), xRoot);
                System.IO.MemoryStream memStream = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(result));
                // The extracted element text is encoded as UTF-8 bytes, and the deserialized
                // object is returned to the caller.
                return serializer.Deserialize(memStream);
            }
        }
        #endregion
        #endregion
        #endregion


        #region Manejo de Objetos para almacenar la invocacion en Caches.
        /// <summary>
        /// Throws KeyNotFoundException for an unknown service, returns null for an unknown method
        /// and throws AmbiguousMatchException for an overloaded name.
        /// </summary>
        public MethodInfo GetMethodInfo(string serviceName, string methodName)
        {
            Type service = _availableTypes[serviceName];
            return service.GetMethod(methodName);

        }

        /// <summary>
        /// Creates an instance of the first exported type whose simple name equals the method's
        /// name, or returns null when none matches; the match uses Name, not FullName.
        /// </summary>
        public object CreateObject(MethodInfo memberInfo)
        {
            object returnObject = null;
            Type typeObject = WebServiceAssembly.GetExportedTypes().Where(p => p.Name.Equals(memberInfo.Name)).FirstOrDefault();
            if (typeObject != null)
            {
                returnObject = WebServiceAssembly.CreateInstance(typeObject.FullName);
            }

            return returnObject;
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Chains to the constructor that downloads and compiles the service with no credentials or
        /// binding, then replaces the null binding with an unsecured BasicHttpBinding.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri)
            : this(webServiceUri, (ClientCredentials)null, (WSHttpBinding)null)
        {
            _defaultBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
        }
        /// <summary>
        /// With credentials the binding switches to TransportCredentialOnly with NTLM, so
        /// credentials go at the HTTP level without message security, and InvokeMethod supplies
        /// them through the Windows client credential; without credentials the binding stays
        /// unsecured.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri, NetworkCredential credentials)
            : this(webServiceUri, credentials, (System.ServiceModel.Channels.Binding)null)
        {
            _defaultBinding = new BasicHttpBinding(BasicHttpSecurityMode.None);
            if (credentials != null)
            {
                //Cambio Security Security_Basic_HTTP
                ((BasicHttpBinding)_defaultBinding).Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
                ((BasicHttpBinding)_defaultBinding).Security.Transport.ClientCredentialType = HttpClientCredentialType.Ntlm;

            }
        }

        /// <summary>
        /// _credentials and _webServiceUri are assigned before BuildAssemblyFromWSDL because the
        /// download uses the credentials and schema imports resolve against the URI. Afterwards
        /// every exported type whose simple name ends with "Client" is registered as a service.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri, NetworkCredential credentials, System.ServiceModel.Channels.Binding binding)
        {
            _services = new List<string>();
            _availableTypes = new Dictionary<string, Type>();
            _credentials = credentials;
            _webServiceUri = webServiceUri;
            _defaultBinding = binding;
            _clientCredentials = null;
            _webServiceAssembly = BuildAssemblyFromWSDL(webServiceUri);

            Type[] exportedTypes = _webServiceAssembly.GetExportedTypes();
            foreach (Type serviceType in exportedTypes)
            {
                if (serviceType.Name.EndsWith("Client"))
                {
                    _services.Add(serviceType.FullName);
                    _availableTypes.Add(serviceType.FullName, serviceType);
                }
            }
        }

        /// <summary>
        /// Same setup as above, but it keeps both the NetworkCredential for NTLM and the user name
        /// credentials for the proxy.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri, NetworkCredential credentials, ClientCredentials clientCredentials, WSHttpBinding binding)
        {
            _services = new List<string>();
            _availableTypes = new Dictionary<string, Type>();
            _credentials = credentials;
            _webServiceUri = webServiceUri;
            _defaultBinding = binding;
            _clientCredentials = clientCredentials;
            _webServiceAssembly = BuildAssemblyFromWSDL(webServiceUri);

            Type[] exportedTypes = _webServiceAssembly.GetExportedTypes();
            foreach (Type serviceType in exportedTypes)
            {
                if (serviceType.Name.EndsWith("Client"))
                {
                    _services.Add(serviceType.FullName);
                    _availableTypes.Add(serviceType.FullName, serviceType);
                }
            }
        }

        /// <summary>
        /// Has no NetworkCredential, so the WSDL and schema downloads use the default credentials
        /// and only the user name credentials reach the proxy.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri, ClientCredentials clientCredentials, WSHttpBinding binding)
        {
            _services = new List<string>();
            _availableTypes = new Dictionary<string, Type>();
            _credentials = null;
            _webServiceUri = webServiceUri;
            _defaultBinding = binding;
            _clientCredentials = clientCredentials;
            _webServiceAssembly = BuildAssemblyFromWSDL(webServiceUri);

            Type[] exportedTypes = _webServiceAssembly.GetExportedTypes();
            foreach (Type serviceType in exportedTypes)
            {
                if (serviceType.Name.EndsWith("Client"))
                {
                    _services.Add(serviceType.FullName);
                    _availableTypes.Add(serviceType.FullName, serviceType);
                }
            }
        }

        /// <summary>
        /// Same as the previous constructor but accepts any binding type.
        /// </summary>
        public WebServiceInvoker(Uri webServiceUri, ClientCredentials clientCredentials, System.ServiceModel.Channels.Binding binding)
        {
            _services = new List<string>();
            _availableTypes = new Dictionary<string, Type>();
            _credentials = null;
            _webServiceUri = webServiceUri;
            _defaultBinding = binding;
            _clientCredentials = clientCredentials;
            _webServiceAssembly = BuildAssemblyFromWSDL(webServiceUri);

            Type[] exportedTypes = _webServiceAssembly.GetExportedTypes();
            foreach (Type serviceType in exportedTypes)
            {
                if (serviceType.Name.EndsWith("Client"))
                {
                    _services.Add(serviceType.FullName);
                    _availableTypes.Add(serviceType.FullName, serviceType);
                }
            }
        }

        /// <summary>
        /// Drops the references to the assembly, service list and URI; the loaded assembly itself
        /// stays in the application domain, and methods that need the assembly or URI fail after
        /// this.
        /// </summary>
        public void Dispose()
        {
            this._webServiceAssembly = null;
            this._services = null;
            this._webServiceUri = null;

            var cdp = CodeDomProvider.CreateProvider("CSharp");
        }
        #endregion
        #region Private Methods
        #region Building and inzialization of the ws.
        /// <summary>
        /// Appends "?wsdl" to the service URI text, downloads the description, turns it into
        /// contract code and compiles it; the returned assembly holds the proxies and data
        /// contracts.
        /// </summary>
        private Assembly BuildAssemblyFromWSDL(Uri webServiceUri)
        {
            Assembly retval = null;

            if (string.IsNullOrEmpty(webServiceUri.ToString()))
                throw new Exception("Web Service Not Found");

            using (StreamReader streamReader = GetHttpWebResponse(webServiceUri.ToString() + "?wsdl"))
            {

                XmlTextReader xmlreader = new XmlTextReader(streamReader);
                // A null resolver stops DTDs or external entities in the WSDL from being fetched
                // while reading.
                xmlreader.XmlResolver = null;
                ServiceContractGenerator serviceContractGenerator = BuildServiceContractGenerator(xmlreader);

                retval = CompileAssembly(serviceContractGenerator);
            }

            return retval;
        }

        /// <summary>
        /// Opens a GET response stream for the URL, using the stored credentials or the default
        /// ones; Timeout is in milliseconds, so 60000 allows 60 seconds, and the caller must
        /// dispose the returned reader.
        /// </summary>
        private StreamReader GetHttpWebResponse(string url)
        {
            if (string.IsNullOrEmpty(url))
                throw new Exception("url Cannot be empty");


            Boolean bActives = true;
            // TryParse sets bActives to false when the setting is missing or invalid, overriding
            // its initial true, so TLS 1.2 is forced only when the setting parses as true; the
            // change is process-wide and affects later connections too.
            Boolean.TryParse(ConfigurationManager.AppSettings["InpartActiveTLS"], out bActives);
            if (bActives)
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


            HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Timeout = 60000;

            if (_credentials == null)
            {
                httpRequest.UseDefaultCredentials = true;
            }
            else
            {
                httpRequest.Credentials = _credentials;
            }

            // GetResponse throws WebException for failing HTTP statuses or a timeout.
            HttpWebResponse webResponse = (HttpWebResponse)httpRequest.GetResponse();
            // The body is decoded with code page 1252 whatever charset the response declares.
            Encoding encoding = Encoding.GetEncoding(1252);
            return new StreamReader(webResponse.GetResponseStream(), encoding);
        }

        /// <summary>
        /// Reads the WSDL, records its target namespace and wraps it in a MetadataSet for WCF's
        /// WsdlImporter. External schemas imported by the inline schemas are downloaded and added
        /// to the importer so that type references resolve, and then contract code is generated for
        /// every imported contract.
        /// </summary>
        private ServiceContractGenerator BuildServiceContractGenerator(XmlTextReader xmlreader)
        {
            if (!System.Web.Services.Description.ServiceDescription.CanRead(xmlreader))
                throw new Exception("Invalid Web Service Description");

            System.Web.Services.Description.ServiceDescription serviceDesc = System.Web.Services.Description.ServiceDescription.Read(xmlreader);

            _targetNamespace = serviceDesc.TargetNamespace;

            MetadataSection metadataSection = MetadataSection.CreateFromServiceDescription(serviceDesc);

            MetadataSet metadataSet = new MetadataSet(new MetadataSection[] { metadataSection });
            WsdlImporter importer = new WsdlImporter(metadataSet);
            foreach (XmlSchema schema in serviceDesc.Types.Schemas)
            {
                foreach (XmlSchemaObject obj in schema.Includes)
                {
                    // Only xs:import entries are followed; includes and imports without a
                    // schemaLocation are skipped.
                    if (obj is XmlSchemaImport)
                    {
                        //Devuelve esquemas no encontrados dentro del documento.
                        Uri uri = _webServiceUri;
                        if (string.IsNullOrEmpty(((XmlSchemaExternal)obj).SchemaLocation))
                        {
                            continue;
                        }
                        // A relative location resolves against the service URI, so a location of
                        // "?xsd=xsd0" becomes the service URI with that query.
                        Uri nUrl = new Uri(uri, ((XmlSchemaExternal)obj).SchemaLocation);
                        using (StreamReader streamXSD = GetHttpWebResponse(nUrl.ToString()))
                        {
                            XmlTextReader xsdReader = new XmlTextReader(streamXSD);
                            xsdReader.XmlResolver = null;
                            // With no validation handler, an invalid schema throws
                            // XmlSchemaException.
                            XmlSchema xsdSchema = XmlSchema.Read(xsdReader, null);
                            importer.XmlSchemas.Add(xsdSchema);
                        }
                    }
                }
            }

            ServiceContractGenerator serviceContractGenerator = new ServiceContractGenerator();

            // Turns the WSDL port types and the added schemas into WCF contract descriptions.
            var contracts = importer.ImportAllContracts();
            importer.ImportAllEndpoints();
            foreach (ContractDescription contract in contracts)
            {
                // Adds the contract interface and its client class code to the generator's
                // TargetCompileUnit, which CompileAssembly compiles.
                serviceContractGenerator.GenerateServiceContractType(contract);
            }

            // Stops before compiling when contract generation reported any problem.
            if (serviceContractGenerator.Errors.Count != 0)
                throw new Exception("There were errors during code compilation.");

            return serviceContractGenerator;
        }

        /// <summary>
        /// Compiles the generator's compile unit with the listed framework references; warnings are
        /// ignored, and the first real error throws with its message.
        /// </summary>
        private Assembly CompileAssembly(ServiceContractGenerator serviceContractGenerator)
        {
            CodeNamespace nameSpace = new CodeNamespace();
            CodeCompileUnit unit = new CodeCompileUnit();
            unit.Namespaces.Add(nameSpace);

            using (CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp"))
            {
                string[] references = { "System.dll", "System.Web.Services.dll", "System.Xml.dll", "System.ServiceModel.dll", "System.Configuration.dll", "System.Runtime.Serialization.dll" };
                CompilerParameters parameters = new CompilerParameters(references);
                CompilerResults results = compiler.CompileAssemblyFromDom(parameters, serviceContractGenerator.TargetCompileUnit);

                foreach (CompilerError error in results.Errors)
                {
                    if (!error.IsWarning)
                        throw new Exception("Compilation Error Creating Assembly: " + error.ErrorText);
                }

                return results.CompiledAssembly;
            }

        }

        #endregion

        #region Parse parameters from String.
        /// <summary>
        /// A missing method gives a null MethodInfo here, and GetParameters then throws
        /// NullReferenceException.
        /// </summary>
        private ParameterInfo[] GetParameterByMethod(string serviceName, string methodName)
        {
            MethodInfo mi = this.GetMethodInfo(serviceName, methodName);
            return mi.GetParameters();
        }

        /// <summary>
        /// A missing or empty element gives null and a string parameter takes the text verbatim;
        /// other types go through TryParse, so "abc" for an int yields the default 0. If creating
        /// the default value throws, the catch falls back to the raw text.
        /// </summary>
        private object GetValue(ParameterInfo parameter, XElement xElement)
        {
            object tempParameterValue = null;

            if (xElement != null && !xElement.IsEmpty)
            {
                try
                {
                    if (Type.GetTypeCode(parameter.ParameterType) == TypeCode.String)
                        tempParameterValue = xElement.Value;
                    else
                        this.TryParse(parameter.ParameterType, xElement.Value, out tempParameterValue);
                }
                catch
                {
                    tempParameterValue = xElement.Value;
                }
            }

            return tempParameterValue;
        }

        /// <summary>
        /// Starts from the type's default value, then calls the static TryParse(string, out T)
        /// found by reflection; the out value comes back in the second slot of the argument array.
        /// For int and "42" it returns true with 42 boxed.
        /// </summary>
        private bool TryParse(Type type, string stringValue, out object newValue)
        {
            bool retVal = false;
            newValue = DefaultValue(type);
            MethodInfo mi = FindTryParseMethod(type);
            if (mi != null)
            {
                object[] groups = { stringValue, null };
                retVal = (bool)mi.Invoke(null, groups);
                newValue = groups[1];
            }
            return retVal;
        }

        /// <summary>
        /// For Nullable&lt;T&gt; this returns T's default, so int? gives 0 rather than null; a
        /// reference type needs a public parameterless constructor or Activator throws.
        /// </summary>
        private object DefaultValue(Type maybeNullable)
        {
            Type type = Nullable.GetUnderlyingType(maybeNullable);
            if (type != null)
                return Activator.CreateInstance(type);
            else
                return Activator.CreateInstance(maybeNullable);
        }

        /// <summary>
        /// Finds exactly one public static TryParse(string, out T) on T, or on the underlying type
        /// of a nullable, so overloads that take format or culture arguments are excluded by the
        /// parameter count.
        /// </summary>
        private MethodInfo FindTryParseMethod(Type maybeNullable)
        {
            Type type = null;
            Type underlyingType = Nullable.GetUnderlyingType(maybeNullable);
            if (underlyingType != null)
                type = underlyingType;
            else
                type = maybeNullable;

            MemberInfo[] methods = type.FindMembers(
                             MemberTypes.Method,
                             BindingFlags.Public | BindingFlags.Static,
                             delegate(MemberInfo memberInfo, object ob)
                             {
                                 MethodInfo method = (MethodInfo)memberInfo;
                                 if (method.Name != "TryParse")
                                     return false;
                                 if (method.ReturnParameter.ParameterType != typeof(bool))
                                     return false;
                                 ParameterInfo[] parameters = method.GetParameters();
                                 if (parameters.Length != 2)
                                     return false;
                                 if (parameters[0].ParameterType != typeof(string))
                                     return false;
                                 // An out parameter's type is the by-ref form of T, hence the
                                 // comparison with MakeByRefType.
                                 if (parameters[1].ParameterType != type.MakeByRefType())
                                     return false;
                                 if (!parameters[1].IsOut)
                                     return false;
                                 return true;
                             },
                                null);
            // Zero or several matches return null, which leaves the caller's default value in
            // place.
            if (methods.Length > 1)
            {
                return null;
            }
            if (methods.Length == 0)
            {
                return null;
            }



            return (MethodInfo)methods[0];
        }

        /// <summary>
        /// Fills the object's properties recursively from elements whose local names match property
        /// names exactly. Strings are set directly; value types use TryParse and stay unchanged
        /// when parsing fails; arrays and classes from the generated assembly are built from nested
        /// elements. Unmatched elements are ignored, and the same object is returned.
        /// </summary>
        private object GetDatails(IEnumerable<XElement> xmlElements, object originalObject)
        {
            object tempParameterValue = originalObject;

            foreach (XElement xml in xmlElements)
            {
                if (!xml.IsEmpty && !string.IsNullOrEmpty(xml.Name.LocalName))
                {
                    PropertyInfo property = tempParameterValue.GetType().GetProperty(xml.Name.LocalName);
                    if (property != null)
                    {
                        object value = null;

                        // Nullable value types also pass IsValueType, and TryParse then works on
                        // their underlying type.
                        if (Type.GetTypeCode(property.PropertyType) == TypeCode.String)
                            property.SetValue(tempParameterValue, xml.Value, null);
                        else if (property.PropertyType.IsValueType)
                        {
                            if (this.TryParse(property.PropertyType, xml.Value, out value))
                                property.SetValue(tempParameterValue, value, null);
                        }
                        else if (property.PropertyType.IsArray)
                        {
                            Type arrayType = property.PropertyType.GetElementType();
                            // Array items are child elements named by the element type's simple
                            // name, so <Items><Item/><Item/></Items> for an Item[] property gives
                            // a two-item array.
                            IEnumerable<XElement> arrayElements = xml.Elements(arrayType.Name);
                            Array typedArray = Array.CreateInstance(arrayType, arrayElements.Count());
                            int j = 0;
                            foreach (XElement arrayElement in arrayElements)
                            {
                                object arrayItem = WebServiceAssembly.CreateInstance(arrayType.FullName);
                                typedArray.SetValue(this.GetDatails(arrayElement.Elements(), arrayItem), j++);
                            }

                            property.SetValue(tempParameterValue, typedArray, null);
                        }
                        else if (property.PropertyType.IsClass)
                        {
                            Type mainServiceType = property.PropertyType;
                            object classObject = null;
                            // Only class types exported by the generated assembly are filled; for
                            // any other class the property is left untouched.
                            Type existsType = ExportedTypes.Where(extType => extType.FullName == mainServiceType.FullName).SingleOrDefault();

                            if (existsType != null)
                            {
                                classObject = WebServiceAssembly.CreateInstance(mainServiceType.FullName);
                                property.SetValue(tempParameterValue, GetDatails(xml.Elements(), classObject), null);
                            }
                        }
                    }
                }
            }

            return tempParameterValue;
        }


        /// <summary>
        /// Parses xmlInput and builds one parameter value from the root's children. Value types
        /// read the child named after the parameter; arrays read wrapper elements; classes from the
        /// generated assembly take every root child, and other classes read the child named after
        /// the parameter. For an int count, &lt;r&gt;&lt;count&gt;5&lt;/count&gt;&lt;/r&gt; gives
        /// 5.
        /// </summary>
        private object GetParameter(ParameterInfo parameter, string xmlInput)
        {
            XDocument document = XDocument.Parse(xmlInput);

            Type mainServiceType = parameter.ParameterType;
            object parameterValue = null;
            if (parameter.ParameterType.IsValueType)
            {
                // SingleOrDefault throws InvalidOperationException if two sibling elements share
                // the parameter's name.
                XElement element = document.Root.Elements(parameter.Name).SingleOrDefault();
                parameterValue = GetValue(parameter, element);
            }
            else if (parameter.ParameterType.IsArray)
            {
                Type arrayType = parameter.ParameterType.GetElementType();
                // Wrapper and items use full type names, so element type Ns.Item expects
                // <Ns.ItemArray><Ns.Item>…</Ns.Item></Ns.ItemArray>, unlike GetDatails, which uses
                // simple names for nested arrays.
                string arrayParentNodeName = string.Format("{0}Array", arrayType.FullName);
                IEnumerable<XElement> parentElements = document.Root.Elements(arrayParentNodeName);
                IEnumerable<XElement> arrayElements = parentElements.Elements(arrayType.FullName);
                if (arrayElements != null)
                {
                    // With no matching wrapper the sequence is empty, and a zero-length array
                    // results.
                    Array typedArray = Array.CreateInstance(arrayType, arrayElements.Count());
                    int j = 0;
                    foreach (XElement arrayElement in arrayElements)
                    {
                        object arrayItem = WebServiceAssembly.CreateInstance(arrayType.FullName);
                        typedArray.SetValue(this.GetDatails(arrayElement.Elements(), arrayItem), j++);
                    }

                    parameterValue = typedArray;
                }
            }
            else if (parameter.ParameterType.IsClass)
            {
                Type existsType = ExportedTypes.Where(extType => extType.FullName == mainServiceType.FullName).SingleOrDefault();
                object classObject = null;
                if (existsType != null)
                {
                    classObject = WebServiceAssembly.CreateInstance(mainServiceType.FullName);
                    // Every child of the root is mapped onto the class's properties, so the
                    // parameter sees the whole document, not just an element named after the
                    // parameter.
                    classObject = GetDatails(document.Root.Elements(), classObject);
                }
                else
                {
                    // Covers reference types outside the generated assembly, such as string, read
                    // from the element named after the parameter.
                    XElement element = document.Root.Elements(parameter.Name).SingleOrDefault();
                    classObject = GetValue(parameter, element);
                }
                parameterValue = classObject;
            }
            else
            {

            }

            return parameterValue;
        }

        #endregion
        #endregion
    }
}
