/*
 * Writes a warning-level trace line when a server-side web method starts, and another with the
 * elapsed milliseconds when it finishes.
 */
using System;
using System.Web.Services.Protocols;
using System.Diagnostics;
using Garvidor.Common;

namespace Garvidor.Architectural.WebServiceUtilities {
    class TraceExtension : SoapExtension {
        private Stopwatch m_timer;

        public TraceExtension() {
            m_timer = new Stopwatch();
        }

        public override object GetInitializer(Type serviceType) {
            // Sets AxTrace's level to Warning when the extension is set up for a service; the
            // messages below are written at that level.
            AxTrace.SetTraceLevel(System.Diagnostics.TraceLevel.Warning);
            return null;
        }

        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute) {
            return null;
        }

        public override void Initialize(object initializer) {
        }

        public override void ProcessMessage(SoapMessage message) {
            // Client-side messages are ignored.
            if (!(message is SoapServerMessage))
                return;

            switch (message.Stage) {
                // AfterDeserialize runs just before the method is invoked and BeforeSerialize just
                // after it returns, so the measured time covers the method body.
                case SoapMessageStage.AfterDeserialize:
                    AxTrace.TraceWarning(DateTime.Now + " Starting " + message.MethodInfo.Name + "\r\n");
                    m_timer.Start();
                    break;

                case SoapMessageStage.BeforeSerialize:
                    AxTrace.TraceWarning(DateTime.Now + " Finished " + message.MethodInfo.Name + " (" + m_timer.ElapsedMilliseconds + "ms)\r\n");
                    break;
            }
        }
    }
}
