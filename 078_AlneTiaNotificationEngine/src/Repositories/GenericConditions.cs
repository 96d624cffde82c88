using System.Collections.Generic;

namespace AlneTia.NotificationEngine.Repositories
{
    /// <summary>
    /// Column = value conditions for a GetList search, one element per column.
    /// </summary>
    public class GenericConditions
    {
        private readonly Dictionary<string, object> _elements = new Dictionary<string, object>();

        public Dictionary<string, object> Elements
        {
            get { return _elements; }
        }
    }
}
