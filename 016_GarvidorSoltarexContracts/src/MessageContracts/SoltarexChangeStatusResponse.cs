/*
 * Reports the outcome of a status change as a Success flag and a Message text, both inside the
 * SoltarexChangeStatusResponse wrapper element.
 */
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract(IsWrapped = true, WrapperName = "SoltarexChangeStatusResponse",
        WrapperNamespace = "http://garvidor.com.mx/soltarex/services/2010/09")
    ]
    public class SoltarexChangeStatusResponse
    {
        /// <summary>
        /// Defaults to false, so a response built without setting it reads as a failure to the
        /// receiver.
        /// </summary>
        [MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",Name = "Success")]
        public bool Success
        {
            get
            {
                return this.success;
            }
            set
            {
                this.success = value;
            }
        }
        
        /// <summary>
        /// May be null, and nothing here ties its content to the value of Success.
        /// </summary>
        [MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarex/services/2010/09", Name = "Message")]
        public string Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        private bool success;
        private string message;
    }
}
