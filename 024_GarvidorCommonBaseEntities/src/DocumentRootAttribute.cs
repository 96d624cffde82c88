namespace Garvidor.Common.BaseEntities
{
    using System;
    /// <summary>
    /// This attribute is used to tag a class as a document Entity. This allows an application
    /// to scan an executable for all such objects - and process them.
    /// </summary>
    [Serializable, AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DocumentRootAttribute : Attribute
    {
        private System.Type m_RootType;

        public DocumentRootAttribute(System.Type documentRootType)
        {
            this.m_RootType = documentRootType;
        }

        public System.Type EntityType
        {
            get { return m_RootType; }
        }
    }
}
