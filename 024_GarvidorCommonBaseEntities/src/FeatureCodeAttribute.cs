/*
 * Marks an enum field with one or more feature codes. AppliesTo returns true if any stored code
 * appears among the requested ones, which is how EnumHelper filters members.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class FeatureCodeAttribute : Attribute
    {
        private string[] m_featureCodes;

        public FeatureCodeAttribute(string feature) : this(new string[] { feature })
        {

        }

        public FeatureCodeAttribute(params string[] features)
        {
            m_featureCodes = features;
        }

        public bool AppliesTo(params string[] features)
        {
            foreach (string feature in m_featureCodes)
            {
                // Matching uses exact, case-sensitive string equality, so "A" does not match "a".
                if (Array.IndexOf(features, feature) != -1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
