using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.CyriNia.Entities
{
    //
    // Helper Class adicional para efectos de confirmar si el atributo es null 
    //
    [Serializable]
    public class subcadenaIsNull : IsNullHelper
    {
        public subcadenaIsNull (AttributeHashtable attributes) : base(attributes)  { }

        public bool subcadena { get { return m_Attributes["subcadena"].Value == null;} }
        public bool wmi { get { return m_Attributes["wmi"].Value == null;} }
    }
}
