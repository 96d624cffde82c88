using System;
using System.Linq;
using System.Web.Services.Protocols;
using System.IO;
using System.Configuration;
using System.Reflection;

namespace Garvidor.Architectural.WebServiceUtilities {
    // Supports the definition of a custom logger by the config file.
    public class LoggingExtension : SoapExtension {
        private static ILogProvider m_logger;               // the configured logger (if any)
        private static bool m_initializeLogger;             // has the logger been initialized?
        private Stream m_oldStream;
        private Stream m_newStream;

        public override Stream ChainStream(Stream stream) {
            m_oldStream = stream;
            m_newStream = new MemoryStream();

            return m_newStream;
        }

        public override object GetInitializer(Type serviceType) {
            return typeof(LoggingExtension);
        }

        public override object GetInitializer(
            LogicalMethodInfo methodInfo,
            SoapExtensionAttribute attribute) {
            return attribute;
        }

        public override void Initialize(object initializer) {
            Garvidor.Schedule.Web.LoggingExtensionAttribute attribute = initializer as Garvidor.Schedule.Web.LoggingExtensionAttribute;
        }

        public override void ProcessMessage(SoapMessage message) {
            switch (message.Stage) {
                case SoapMessageStage.BeforeSerialize:
                    break;

                case SoapMessageStage.AfterSerialize:
                    LogResponse();
                    break;

                case SoapMessageStage.BeforeDeserialize:
                    LogRequest();
                    break;

                case SoapMessageStage.AfterDeserialize:
                    break;

                default:
                    throw new InvalidOperationException("Invalid message stage");
            }
        }

        private void LogRequest() {
            Copy(m_oldStream, m_newStream);
            LogMessage(CommunicationMode.Request, m_oldStream);
            m_newStream.Seek(0, SeekOrigin.Begin);
        }

        private void LogResponse() {
            m_newStream.Seek(0, SeekOrigin.Begin);
            Copy(m_newStream, m_oldStream);
            LogMessage(CommunicationMode.Response, m_newStream);
        }

        private void Copy(Stream from, Stream to) {
            TextReader reader = new StreamReader(from);
            TextWriter writer = new StreamWriter(to);
            writer.Write(reader.ReadToEnd());
            writer.Flush();
        }

        private void LogMessage(CommunicationMode mode, System.IO.Stream message) {
            // this is the only pre-reqirement we have: if there is a logger configured we can log the message.
            // otherwise we do nothing (like it was one point in time ...)
            InitializeLogger();
            if (m_logger != null) {
                string soapAction = string.Empty;

                // get the soapAction if we are in a request situation
                if (mode == CommunicationMode.Request) {
                    System.Web.HttpContext ctx = System.Web.HttpContext.Current;
                    if (ctx != null) {
                        string header = ctx.Request.Headers.Get("SOAPAction");
                        if (header != null) {
                            soapAction = header.Trim(new char[] { '\"' });
                        }
                    }
                }

                // rewind the message and read the complete stream from pos 0 to the end
                message.Seek(0, System.IO.SeekOrigin.Begin);
                TextReader reader = new StreamReader(message);

                // log it
                m_logger.LogMessage(mode, reader.ReadToEnd(), soapAction);
            }
        }

        private void InitializeLogger() {
            if (!m_initializeLogger && m_logger == null) {
                lock (typeof(ILogProvider)) {
                    // nested conditions needed to ensure a 100% sure initializing
                    if (m_logger == null) {
                        bool enable = false;
                        string sEnable = ConfigurationManager.AppSettings["LoggingExtension.Enable"];
                        if (!string.IsNullOrEmpty(sEnable)) {
                            // someone can define different types of values
                            try {
                                enable = Convert.ToBoolean(sEnable);
                            } catch {
                                try {
                                    enable = Convert.ToInt16(sEnable) > 0;
                                } catch {}
                            }
                        }

                        if (enable) {
                            // we create an instance of the logger by its type.
                            // this contains the assembly information and hte type information.
                            // -> the type needs to be known by System.Type.GetType(sFullType)
                            string sFullType = ConfigurationManager.AppSettings["LoggingExtension.LoggerType"];
                            if (String.IsNullOrEmpty(sFullType)) {
                                throw new ConfigurationErrorsException("LoggingExtension.LoggerType needs to be defined in appSettings if you need to use the LoggingExtension.");
                            }

                            Type loggerType = System.Type.GetType(sFullType);
                            ConstructorInfo ci = loggerType.GetConstructor(BindingFlags.Instance | BindingFlags.Public, null,
                                Type.EmptyTypes, null);
                            m_logger = (ILogProvider)ci.Invoke(new object[] { });
                        }
                        m_initializeLogger = true;
                    }
                }
            }
        }
    }
}
