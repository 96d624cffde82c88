/*
 * A function parameter whose substitution returns null for any expression and which resolves every
 * expression to this same instance.
 */
namespace Garvidor.Common.BaseEntities.Substitution.CommonFunctions
{
    public class NVL : FunctionParameter
    {
        public NVL(string name)
        {
            m_Name = name;
        }

        public override object DoSubstitute(string expression)
        {
            return null;
        }

        public override SubstitutionParameter ResolveToParameter(string expression)
        {
            return this;
        }
    }
}
