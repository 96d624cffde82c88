using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;
using Xunit;

namespace Garvidor.Tests.Business
{
    /// <summary>044 AuthorisationStatusHandler: status moves on calculation and on an authorisation message.</summary>
    public class AuthorisationStatusHandlerTests
    {
        private static AssessmentDocument Document(AuthorisationStatusEnum status)
        {
            AssessmentDocument doc = new AssessmentDocument();
            Authorisation authorisation = ((Assessment)doc.Root).AddAssociated("Authorisation") as Authorisation;
            authorisation.AuthorisationStatus = status;
            return doc;
        }

        [Fact]
        public void CalculatedAndMessageCreated_MoveTheStatus_AndAnAnsweredAuthorisationIsRefused()
        {
            AssessmentDocument open = Document(AuthorisationStatusEnum.Open);
            new AuthorisationStatusHandler(open).AssessmentCalculated();
            Assert.Equal(AuthorisationStatusEnum.Calculated, ((Assessment)open.Root).Authorisation.AuthorisationStatus);

            AssessmentDocument calculated = Document(AuthorisationStatusEnum.Calculated);
            new AuthorisationStatusHandler(calculated).AuthorisationMessageCreated();
            Assert.Equal(AuthorisationStatusEnum.Authorized, ((Assessment)calculated.Root).Authorisation.AuthorisationStatus);

            AssessmentDocument accepted = Document(AuthorisationStatusEnum.AuthAccepted);
            Assert.Throws<AssessmentServiceCommonException>(() => new AuthorisationStatusHandler(accepted).AuthorisationMessageCreated());
        }
    }
}
