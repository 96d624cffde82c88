namespace Garvidor.Enterprise.Business
{
    /// <summary>
    /// Code lists of the assessment that the calculation service compares with: the mutation codes a
    /// repair carries (EM and IM mark a price the estimate or Inpart set, SM a substituted price).
    /// </summary>
    public static class AssessmentCodeListCommon
    {
        public enum MutationCodeEnum
        {
            EM,
            IM,
            SM
        }
    }
}
