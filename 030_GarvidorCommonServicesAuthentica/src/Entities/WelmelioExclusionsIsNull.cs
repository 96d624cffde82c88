using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    public class WelmelioExclusionsIsNull : IsNullHelper
    {
        public WelmelioExclusionsIsNull(AttributeHashtable attributes) : base(attributes)
        {
        }

        public bool CompanyCode
        {
            get { return m_Attributes["CompanyCode"].Value == null; }
        }

        public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }

        public bool ExternalCode
        {
            get { return m_Attributes["ExternalCode"].Value == null; }
        }
    }
}
