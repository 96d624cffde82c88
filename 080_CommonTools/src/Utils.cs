/*
 * Decides whether a company feature record lacks usable data: true for a null record or for null
 * or empty CustomData, so callers apply defaults.
 */
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;

namespace CommonTools
{
    public static partial class Utils
    {
        public static bool IsNullFeatureCustomData(Garvidor.Enterprise.Entities.FeaturesByCompany evalFeature)
        {
            if (evalFeature == null)
                return true;

            if (string.IsNullOrEmpty(evalFeature.CustomData))
                return true;

            return false;
        }


    }
}
