using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    /// <summary>
    /// The object sections that persistence loads: the settings under "Section.Class.Child..." name
    /// the classes of a section as a tree.
    /// </summary>
    public static partial class ConfigManager
    {
        public static List<ObjectSection> GetObjectInSection(string section)
        {
            List<ObjectSection> objects = new List<ObjectSection>();
            foreach (string name in GetInnerSectionNames(section))
            {
                ObjectSection objectSection = new ObjectSection(name, false);
                if (HasInnerSections(section + "." + name))
                    objectSection.ChildObjects = GetObjectInSection(section + "." + name);
                objects.Add(objectSection);
            }
            return objects;
        }

        public static DataSection ConvertToUISection(List<ObjectSection> objects)
        {
            DataSection dataSection = new DataSection();
            dataSection.ObjectsSection = objects;
            return dataSection;
        }

        public static List<string> GetListObjectInSection(string section)
        {
            List<string> names = new List<string>();
            AddNames(GetObjectInSection(section), names);
            return names;
        }

        private static void AddNames(List<ObjectSection> objects, List<string> names)
        {
            foreach (ObjectSection objectSection in objects)
            {
                names.Add(objectSection.ClassName);
                AddNames(objectSection.ChildObjects, names);
            }
        }

        private static bool HasInnerSections(string section)
        {
            foreach (ISettingsProvider provider in Providers)
                foreach (string key in provider.Settings.Keys)
                    if (key.StartsWith(section + "."))
                        return true;
            return false;
        }
    }
}
