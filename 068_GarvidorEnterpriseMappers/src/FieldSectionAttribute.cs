/*
 * Marks a property or field with a named block, a repeat count and a collection of FieldAttribute
 * entries ordered by integer key. Both constructors check their arguments before any state is set,
 * so an instance always holds a non-empty name and a count of at least one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
namespace Garvidor.Enterprise.Mappers
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class FieldSectionAttribute : Attribute
    {
        private string m_blockName;
        private int m_iterationCount;
        /// <summary>
        /// Entries are kept in ascending key order whatever order they were added in; the
        /// constructor starts this empty, but the setter can replace it.
        /// </summary>
        private SortedList<int, FieldAttribute> m_fields;
        /// <summary>
        /// Calls the other constructor with an iteration count of 1.
        /// </summary>
        public FieldSectionAttribute(string blockName)
            : this(blockName, 1)
        {

        }
        public FieldSectionAttribute(string blockName, int iterationCount)
        {
            // An empty name is rejected with the same ArgumentNullException as null.
            if (string.IsNullOrEmpty(blockName))
            {
                throw new ArgumentNullException("blockName");
            }

            // Zero and negative counts both throw here.
            if (!(iterationCount > 0))
            {
                throw new ArgumentOutOfRangeException("iterationCount", "iterationCount should be greater than 0.");
            }
            m_blockName = blockName;
            m_iterationCount = iterationCount;
            m_fields = new SortedList<int, FieldAttribute>();
        }
        public string BlockName
        {
            get
            {
                return m_blockName;
            }
        }
        public int IterationCount
        {
            get
            {
                return m_iterationCount;
            }
        }
        public SortedList<int, FieldAttribute> Fields
        {
            get
            {
                return m_fields;
            }
            set
            {
                m_fields = value;
            }
        }
    }
}
