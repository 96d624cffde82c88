/*
 * Lists the members of an enum type T, filtered by feature codes, and caches each result per set
 * of requested codes. GetValues joins the codes into a key and, under a lock, builds the list only
 * once through BuildCollection, which keeps a member if it has no FeatureCodeAttribute or if its
 * attribute names any requested code.
 */
using System.Collections.Generic;
using System;

namespace Garvidor.Common.BaseEntities
{
    public static class EnumHelper<T> where T : struct //: can't constrain to enum so we use struct
    {
        /// <summary>
        /// Syncronization object for guarding the collection 
        /// </summary>
        private static readonly object m_lock = new object();

        private static readonly Dictionary<string, System.Collections.ObjectModel.ReadOnlyCollection<T>> m_cache =
           new Dictionary<string, System.Collections.ObjectModel.ReadOnlyCollection<T>>();

        public static System.Collections.ObjectModel.ReadOnlyCollection<T> GetValues(params string[] features)
        {
            // The key depends on order, so ("a","b") and ("b","a") are cached separately, though
            // both give the same members.
            string key = String.Join(",", features);

            System.Collections.ObjectModel.ReadOnlyCollection<T> values;
            lock (m_lock)
            {
                if (!m_cache.TryGetValue(key, out values))
                {
                    values = BuildCollection(features);
                    m_cache[key] = values;
                }
            }

            return values;

        }

        private static System.Collections.ObjectModel.ReadOnlyCollection<T> BuildCollection(params string[] features)
        {
            List<T> values = new List<T>();
            foreach (string name in Enum.GetNames(typeof(T)))
            {
                System.Reflection.FieldInfo field = typeof(T).GetField(name);
                object[] feature = field.GetCustomAttributes(typeof(FeatureCodeAttribute), false);

                // When no codes are passed, only unmarked members are kept, since AppliesTo then
                // finds no match.
                if (feature.Length == 0 || ((FeatureCodeAttribute)feature[0]).AppliesTo(features))
                {
                    values.Add((T)field.GetValue(null));
                }
            }

            return values.AsReadOnly();
        }
    }
}
