using System;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Attribute to use when defining the Type of the DTO associated with an Entity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited=false, AllowMultiple = false)]
    public class DTOClassNameAttribute : Attribute
    {

        private Type m_DTOType;

        public DTOClassNameAttribute(Type DTOType)
        {
            m_DTOType = DTOType;
        }

        public Type DTOType
        {
            get
            {
                return this.m_DTOType;
            }
        }
    }
}
