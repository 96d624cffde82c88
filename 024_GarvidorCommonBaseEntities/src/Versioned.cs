namespace Garvidor.Common.BaseEntities
{
    using System;
    /// <summary>
    /// This is a marker attribute. Its use indicates that an instance of
    /// a DocumentEntity based object allows
    /// versioning ie: the object will accept a request for Clone, but stop
    /// the corresponding Save() operations from modifying the entity that
    /// created the clone.
    /// </summary>
    [Serializable, AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class Versioned : Attribute
    {
        public Versioned()
        {
        }
    }
}
