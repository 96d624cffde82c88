/*
 * Holds Enum values in insertion order and quietly skips any value already present, which is how
 * EnumFilter merges per-country results. It can be enumerated in two ways: GetEnumerator hands out
 * a fresh list enumerator on each call, while MoveNext, Current, Reset and Dispose drive one
 * shared cursor stored in the object.
 */
using System;
using System.Collections.Generic;

namespace Garvidor.Common.EnumFiltering
{
    internal class UniqueEnumList : IEnumerable<Enum>, IEnumerator<Enum>
    {
        private List<Enum> m_innerList;
        private IEnumerator<Enum> m_enumerator;

        internal UniqueEnumList()
        {
            m_innerList = new List<Enum>();
        }

        internal UniqueEnumList(int capacity)
        {
            m_innerList = new List<Enum>(capacity);
        }

        internal UniqueEnumList(IEnumerable<Enum> collection)
        {
            m_innerList = new List<Enum>();
            AddRange(collection);
        }

        internal void Add(Enum e)
        {
            // Contains compares with Enum.Equals, so values of the same enum type and number count
            // as duplicates, while equal numbers from different enum types are both kept. Each
            // check scans the whole list, so adding n values costs about n squared comparisons.
            if (!m_innerList.Contains(e))
            {
                m_innerList.Add(e);
            }
        }

        internal void AddRange(IEnumerable<Enum> collection)
        {
            foreach (Enum e in collection)
            {
                Add(e);
            }
        }

        internal Enum[] ToArray()
        {
            return m_innerList.ToArray();
        }

        public IEnumerator<Enum> GetEnumerator()
        {
            return m_innerList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_innerList.GetEnumerator();
        }

        public Enum Current
        {
            get
            {
                return m_enumerator == null ? null : m_enumerator.Current;
            }
        }

        public void Dispose()
        {
            if (m_enumerator != null)
            {
                m_enumerator.Dispose();
                m_enumerator = null;
            }
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        /// <summary>
        /// Creates the shared cursor on first use; Current returns null before that point and after
        /// Dispose.
        /// </summary>
        public bool MoveNext()
        {
            if (m_enumerator == null)
            {
                m_enumerator = m_innerList.GetEnumerator();
            }
            return m_enumerator.MoveNext();
        }

        public void Reset()
        {
            m_enumerator = m_innerList.GetEnumerator();
        }
    }
}
