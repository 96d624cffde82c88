// A small SOAP 1.1 endpoint (document/literal, wrapped) on loopback for the stand-in servers: it
// reads the call element of each request, hands the call to the public method of the same name on
// the service object, and writes its result and out parameters back with XmlSerializer, as an
// asmx service does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace StandIn
{
    public sealed class SoapEndpoint : IDisposable
    {
        private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener listener = new HttpListener();
        private readonly object service;
        private readonly string ns;

        public SoapEndpoint(string prefix, object service, string ns)
        {
            this.service = service;
            this.ns = ns;
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Answer(context); });
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status = 200;
            string body;
            try
            {
                XmlDocument request = new XmlDocument();
                request.XmlResolver = null;
                request.Load(context.Request.InputStream);
                XmlNamespaceManager names = new XmlNamespaceManager(request.NameTable);
                names.AddNamespace("soap", Soap);
                XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", names);
                body = Invoke(call);
            }
            catch (Exception ex)
            {
                Exception inner = ex is TargetInvocationException ? ex.InnerException : ex;
                status = 500;
                body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElementEscape(inner.Message) + "</faultstring></soap:Fault>";
            }
            byte[] data = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            context.Response.StatusCode = status;
            context.Response.KeepAlive = false;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        private string Invoke(XmlElement call)
        {
            MethodInfo method = service.GetType().GetMethod(call.LocalName, BindingFlags.Public | BindingFlags.Instance);
            if (method == null)
                throw new InvalidOperationException("No operation " + call.LocalName);
            ParameterInfo[] parameters = method.GetParameters();
            object[] arguments = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].IsOut) continue;
                XmlElement element = null;
                foreach (XmlNode child in call.ChildNodes)
                    if (child is XmlElement && child.LocalName == parameters[i].Name) element = (XmlElement)child;
                if (element != null)
                    arguments[i] = Serializer(parameters[i].ParameterType, parameters[i].Name).Deserialize(new XmlNodeReader(element));
            }
            object result = method.Invoke(service, arguments);

            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(method.Name + "Response", ns);
                Write(writer, method.ReturnType, method.Name + "Result", result);
                for (int i = 0; i < parameters.Length; i++)
                    if (parameters[i].IsOut)
                        Write(writer, parameters[i].ParameterType.GetElementType(), parameters[i].Name, arguments[i]);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        private void Write(XmlWriter writer, Type type, string name, object value)
        {
            if (value == null) return;
            XmlSerializerNamespaces none = new XmlSerializerNamespaces();
            none.Add(string.Empty, ns);
            Serializer(type, name).Serialize(writer, value, none);
        }

        private readonly Dictionary<string, XmlSerializer> serializers = new Dictionary<string, XmlSerializer>();

        private XmlSerializer Serializer(Type type, string name)
        {
            if (type.IsByRef) type = type.GetElementType();
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type.FullName + " " + name, out serializer))
                    serializers[type.FullName + " " + name] = serializer = new XmlSerializer(type, new XmlRootAttribute(name) { Namespace = ns });
                return serializer;
            }
        }

        private static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? string.Empty);
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
