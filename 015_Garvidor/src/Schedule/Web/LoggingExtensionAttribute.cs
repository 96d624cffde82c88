/*
 * Marks a web method so that ASP.NET runs LoggingExtension for its SOAP messages, ordered among
 * other extensions by the settable Priority.
 */
using System;
using Garvidor.Architectural.WebServiceUtilities;
using System.Web.Services.Protocols;

namespace Garvidor.Schedule.Web {
    [AttributeUsage(AttributeTargets.Method)]
    public class LoggingExtensionAttribute : SoapExtensionAttribute {
        private int m_priority;
        #region implementation of abstract members
        /// <summary>
        /// The runtime creates this type and passes the attribute to its GetInitializer.
        /// </summary>
        public override Type ExtensionType {
            get {
                return typeof(Garvidor.Architectural.WebServiceUtilities.LoggingExtension);
            }
        }

        public override int Priority {
            get {
                return m_priority;
            }
            set {
                m_priority = value;
            }
        }
        #endregion
    }
}
