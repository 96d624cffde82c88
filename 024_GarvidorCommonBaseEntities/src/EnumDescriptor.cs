/*
 * Describes an enum type as an entity: the type-taking constructor passes each member name of the
 * enum to AddAttributeInfo as a string attribute.
 */
using System;

namespace Garvidor.Common.BaseEntities
{
    [Serializable]
    public class EnumDescriptor : DocumentEntity
    {

        public EnumDescriptor()
            : base()
        {
        }
        public EnumDescriptor(Type EnumType)
        {
            string[] entitynames = Enum.GetNames(EnumType);
            foreach (string name in entitynames)
            {
                AddAttributeInfo(name, 0, typeof(string));
            }

        }
    }
}
