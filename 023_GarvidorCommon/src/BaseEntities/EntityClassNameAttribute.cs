using System;

namespace Garvidor.Common.BaseEntities
{
    /// <summary>
    /// Attribute to use when defining the class name of the Entity component associated with a DTO class. 
    ///     If none is found the name is assumed to the same as the class name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public class EntityClassNameAttribute : Attribute
    {

        private string m_EntityClassName;

        public EntityClassNameAttribute(string EntityClassName)
        {
            m_EntityClassName = EntityClassName;
        }

        public string EntityClassName
        {
            get
            {
                return this.m_EntityClassName;
            }
        }
    }
}
