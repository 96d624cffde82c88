/*
 * Unwrapped reply for case creation that returns the Wan string and two Guids, AssessmentOBID and
 * AssessmentSnapshot, as separate top-level body elements. Only the attributed properties reach
 * the wire, so their element names, not the differently spelled backing fields, are what clients
 * see.
 */
using System;
using System.ServiceModel;

namespace Garvidor.Soltarex.Contracts.V2.MessageContracts
{
    [MessageContract(IsWrapped = false)]
    public class SoltarexCreateCaseResponse
    {
        private string wan;
        private Guid asssmntOBID;
        private Guid assmntSnapShotID;

        #region Properties

        [MessageBodyMember(Name="Wan",Namespace="http://claims.example/casesvcMS/services/2010/09")]
        public string Wan
        {
            get { return this.wan; }
            set { this.wan = value; }
        }

        /// <summary>
        /// Guid is a value type, so this member and AssessmentSnapshot can never be null. A reply
        /// in which they were never assigned still carries their default value.
        /// </summary>
        [MessageBodyMember(Name = "AssessmentOBID", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public Guid AssessmentOBID
        {
            get { return this.asssmntOBID; }
            set { this.asssmntOBID = value; }
        }

        [MessageBodyMember(Name = "AssessmentSnapshot", Namespace = "http://claims.example/casesvcMS/services/2010/09")]
        public Guid AssessmentSnapshot
        {
            get { return this.assmntSnapShotID; }
            set { this.assmntSnapShotID = value; }
        }
        #endregion
    }
}
