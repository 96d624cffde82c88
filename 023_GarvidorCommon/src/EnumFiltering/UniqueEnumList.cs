using System;
using System.Collections.Generic;

namespace Garvidor.Common.EnumFiltering
{
    internal class UniqueEnumList : IEnumerable<Enum>, IEnumerator<Enum>
    {
        private List<Enum> m_innerList;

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
            m_innerList = new List<Enum>(collection);
        }

        internal void Add(Enum e)
        {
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
                return GetEnumerator().Current;
            }
        }

        public void Dispose()
        {
            GetEnumerator().Dispose();
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return GetEnumerator().Current;
            }
        }

        public bool MoveNext()
        {
            return GetEnumerator().MoveNext();
        }

        public void Reset()
        {
            GetEnumerator().Reset();
        }
    }
}
