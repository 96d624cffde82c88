/*
 * Keeps enum values in insertion order and turns away repeats, so merging several filter results
 * yields each value once. Add checks the inner list before storing, AddRange feeds each item
 * through Add, and ToArray hands back the final result.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Garvidor.Common.EnumFiltering
{
    /// <summary>
    /// List that does not allow duplicate enums.
    /// </summary>
    internal class UniqueEnumList : IEnumerable<Enum>, IEnumerator<Enum>
    {
        /// <summary>
        /// Holds the values in first-seen order; the enumerator members walk this list through m_enumerator.
        /// </summary>
        private List<Enum> m_innerList;

        private IEnumerator<Enum> m_enumerator;

        /// <summary>
        /// Initializes a new instance of the Garvidor.Common.EnumFiltering.UniqueEnumList class
        /// </summary>
        internal UniqueEnumList()
        {
            m_innerList = new List<Enum>();
        }

        /// <summary>
        /// Initializes a new instance of the Garvidor.Common.EnumFiltering.UniqueEnumList class that
        /// has the specified initial capacity.
        /// </summary>
        /// <param name="capacity">
        /// The number of elements that the new list can initially store.
        /// </param>
        internal UniqueEnumList(int capacity)
        {
            m_innerList = new List<Enum>(capacity);
        }

        /// <summary>
        /// Initializes a new instance of the Garvidor.Common.EnumFiltering.UniqueEnumList class that
        /// contains elements copied from the specified collection and has sufficient capacity
        /// to accommodate the number of elements copied
        /// </summary>
        /// <param name="collection">
        /// The collection whose elements are copied to the new list.
        /// </param>
        internal UniqueEnumList(IEnumerable<Enum> collection)
        {
            m_innerList = new List<Enum>();
            AddRange(collection);
        }

        /// <summary>
        /// Adds an enum to the list.
        /// </summary>
        /// <param name="e">Enum to add.</param>
        internal void Add(Enum e)
        {
            // Contains compares with Enum.Equals, which needs the same enum type and the same
            // value. So two types sharing a numeric value both stay, while two names of one type
            // with the same value count as one. The scan is linear, so adding n values costs about
            // n squared comparisons.
            if (!m_innerList.Contains(e))
            {
                m_innerList.Add(e);
            }
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the Garvidor.Common.EnumFiltering.UniqueEnumList.
        /// </summary>
        /// <param name="collection"></param>
        internal void AddRange(IEnumerable<Enum> collection)
        {
            // Items go in one by one in the collection's order, so a first occurrence keeps its
            // place and later repeats are dropped; for example adding {A, B} then {B, C} gives A,
            // B, C.
            foreach (Enum e in collection)
            {
                Add(e);
            }
        }

        /// <summary>
        /// Copies the elements of the Garvidor.Common.EnumFiltering.UniqueEnumList to a new array.
        /// </summary>
        /// <returns>
        /// An array containing copies of the elements of the Garvidor.Common.EnumFiltering.UniqueEnumList.
        /// </returns>
        internal Enum[] ToArray()
        {
            // Returns a new array, so changes made to it do not reach the list.
            return m_innerList.ToArray();
        }

        #region IEnumerable<Enum> Members

        /// <summary>
        /// foreach over this list uses the inner List enumerator, which throws
        /// InvalidOperationException if the list is changed during the loop.
        /// </summary>
        public IEnumerator<Enum> GetEnumerator()
        {
            return m_innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return m_innerList.GetEnumerator();
        }

        #endregion

        #region IEnumerator<Enum> Members

        // Return current item.
        public Enum Current
        {
            get { return m_enumerator == null ? null : m_enumerator.Current; }
        }

        // Dispose collection.
        public void Dispose()
        {
            if (m_enumerator != null)
            {
                m_enumerator.Dispose();
                m_enumerator = null;
            }
        }

        #endregion

        #region IEnumerator Members

        // Interface
        object System.Collections.IEnumerator.Current
        {
            get { return m_enumerator == null ? null : m_enumerator.Current; }
        }

        // Fast forward to next index.
        public bool MoveNext()
        {
            if (m_enumerator == null)
            {
                m_enumerator = m_innerList.GetEnumerator();
            }
            return m_enumerator.MoveNext();
        }

        // Reset index to start from the first.
        public void Reset()
        {
            if (m_enumerator != null)
            {
                m_enumerator.Dispose();
                m_enumerator = null;
            }
        }

        #endregion
    }
}
