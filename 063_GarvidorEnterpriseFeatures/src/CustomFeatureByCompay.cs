/*
 * Pairs a feature code with the FeaturesByCompany row chosen for it.
 */
using Garvidor.Enterprise.Entities;

namespace Garvidor.Enterprise.Features
{
    public class CustomFeatureByCompay
    {
        public string Code { get; set; }
        public FeaturesByCompany FeatureByCompany { get; set; }
    }
}
