/*
 * Outcomes of checking an assessment number: Ok is 1, the failure reasons continue implicitly from
 * TooShort (2) to SequenceEnded (7), and Unknown is zero.
 */
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Business.AssessmentServices;

namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
    public enum AssessmentNumberStatus
    {
        Unknown = 0,

        Ok = 1,

        TooShort,
        Empty,
        DoesNotStartWithLetter,
        DoesNotContainDigit,
        NumberAlreadyExists,
        SequenceEnded     
    }
}
