/*
 * Names one appraisal by WAN together with the user who should take it over. Both members are
 * required, so a message missing either element fails deserialization.
 */
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts.V1
{
    /// <summary>
    /// It has the same members as the reassignment part in the other V1 namespace but is a
    /// different XML type.
    /// </summary>
    [DataContract( Namespace = "http://garvidor.com.mx/soltarex/services/2010/09",
        Name = "AssessmentReassignmentPart")]
    public class AssessmentReassignmentPart
    {
        [DataMember(
            Name = "WAN",
            IsRequired = true,
            Order = 0
        )]
        public string WAN { get; set; }

        [DataMember(
             Name = "ReassignToUser",
             IsRequired = true,
             Order = 1
         )]
        public string ReassignToUser { get; set; }
    }
}
