/*
 * Asks for the case named by Wan to be moved to a workflow status given as a Guid. Both values sit
 * inside a wrapper element named SoltarexChangeStatusRequest.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Garvidor.Soltarex.Contracts.DataContracts;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContract(IsWrapped = true, WrapperName = "SoltarexChangeStatusRequest",
        WrapperNamespace = "http://garvidor.com.mx/soltarex/services/2010/09")
    ]
    public class SoltarexChangeStatusRequest
    {
        [MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",Name = "Wan")]
        public string Wan
        {
            get
            {
                return this.wan;
            }
            set
            {
                this.wan = value;
            }
        }

        /// <summary>
        /// A Guid is a value type, so this element is always written. If it is never set, it goes
        /// out as the default Guid rather than being left out.
        /// </summary>
        [MessageBodyMember(Namespace = "http://garvidor.com.mx/soltarex/services/2010/09", Name = "ValidWFStatus")]
        public Guid ValidWFStatus
        {
            get
            {
                return this.validWFStatus;
            }
            set
            {
                this.validWFStatus = value;
            }
        }

        private string wan;
        private Guid validWFStatus;
    }
}
