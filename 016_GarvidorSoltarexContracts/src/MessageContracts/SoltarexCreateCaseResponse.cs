/*
 * Returns the WAN string and two Guids under the element names Wan, AssessmentOBID and
 * AssessmentSnapshot. Because the contract is unwrapped, the three are siblings directly in the
 * body.
 */
using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Garvidor.Soltarex.Contracts.MessageContracts
{
    [MessageContractAttribute(IsWrapped = false)]
    public class SoltarexCreateCaseResponse
    {
        private string wan;

        /// <summary>
        /// These field names are spelled differently from the element names. Renaming the fields
        /// changes nothing on the wire, because the Name settings fix the element names.
        /// </summary>
        private Guid asssmntOBID;

        private Guid assmntSnapShotID;

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "Wan")]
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
        /// Guid members are always emitted. One that is never set goes out as the default Guid
        /// rather than being omitted.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "AssessmentOBID")]
        public Guid AssessmentOBID
        {
            get
            {
                return this.asssmntOBID;
            }
            set
            {
                this.asssmntOBID = value;
            }
        }

        [MessageBodyMemberAttribute(Namespace = "http://garvidor.com.mx/soltarexMS/services/2010/09",
            Name = "AssessmentSnapshot")]
        public Guid AssessmentSnapshot
        {
            get
            {
                return this.assmntSnapShotID;
            }
            set
            {
                this.assmntSnapShotID = value;
            }
        }
    }
}
