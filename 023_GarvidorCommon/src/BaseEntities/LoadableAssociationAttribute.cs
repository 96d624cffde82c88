/*
 * Marks a class, possibly several times and inherited by subclasses, with a DTO type and an
 * association name; the constructor stores both values as given and the read-only properties
 * return them.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Attribute to use when defining whether associations are loadable for a particular DTO
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class LoadableAssociationAttribute : Attribute
    {

        private Type m_DTOType;
        private string m_AssociationName;

        /// <summary>
        /// Neither argument is checked, so null values are kept as passed.
        /// </summary>
        public LoadableAssociationAttribute(Type DTOType, string AssociationName)
        {
            m_DTOType = DTOType;
            m_AssociationName = AssociationName;
        }

        public Type DTOType
        {
            get
            {
                return this.m_DTOType;
            }
        }

        public string AssociationName
        {
            get
            {
                return this.m_AssociationName;
            }
        }

    }
}
