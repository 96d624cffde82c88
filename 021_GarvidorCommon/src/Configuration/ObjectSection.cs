/*
 * Describes one object entry as a class name, a flag, an arbitrary object and a list of child
 * entries of the same type, so entries nest into a tree of any depth.
 */
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class ObjectSection
    {
        #region Properties

        public string ClassName { get; set; }

        public bool AddAllChilds { get; set; }

        public List<ObjectSection> ChildObjects { get; set; }

        public object ClassObject { get; set; }

        #endregion

        #region Constructs

        public ObjectSection()
        {
            // Both constructors create the child list, so it starts empty rather than null unless
            // a caller assigns null later.
            ChildObjects = new List<ObjectSection>();
        }

        public ObjectSection(string className, bool addAllChilds)
        {
            ClassName = className;
            AddAllChilds = addAllChilds;
            ChildObjects = new List<ObjectSection>();
        }

        #endregion

    }
}
