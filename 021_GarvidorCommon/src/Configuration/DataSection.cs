/*
 * Groups object sections under a section name; the constructor creates the list empty, so callers
 * can append at once.
 */
using System.Collections.Generic;

namespace Garvidor.Common.Configuration
{
    public class DataSection
    {
        public string SectionName { get; set; }

        public List<ObjectSection> ObjectsSection { get; set; }

        public DataSection()
        {
            ObjectsSection = new List<ObjectSection>();
        }
    }
}
