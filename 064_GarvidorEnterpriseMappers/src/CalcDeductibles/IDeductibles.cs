using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Business.CalcDeductibles
{
    /// <summary>
    /// Applies the claim's deductibles to a calculation after an Output 90 has been read
    /// (Output90Mapper; a company names its own class in the feature ApplyDeductiblesClass).
    /// </summary>
    public interface IDeductibles
    {
        void ApplyDeductiblesToAssessment(Calculation calc, Assessment assessment, double claimDamage);
    }
}
