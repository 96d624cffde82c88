/*
 * Answers, for fourteen tree-item attributes, whether each Value in the inherited m_Attributes
 * table is null. Date, door, engine and sub-model each have their own code, description and
 * position keys, and every getter reads its key independently on each access.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class ModelSheetTreeItemIsNull : IsNullHelper
    {
        public ModelSheetTreeItemIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// A null DateCode says nothing about DateDescription or DatesPosition, which are tested by
		/// their own getters.
		/// </summary>
		public bool DateCode
        {
            get { return m_Attributes["DateCode"].Value == null; }
        }
		public bool DateDescription
        {
            get { return m_Attributes["DateDescription"].Value == null; }
        }
		public bool DatesPosition
        {
            get { return m_Attributes["DatesPosition"].Value == null; }
        }
		public bool DoorCode
        {
            get { return m_Attributes["DoorCode"].Value == null; }
        }
		public bool DoorDescription
        {
            get { return m_Attributes["DoorDescription"].Value == null; }
        }
		/// <summary>
		/// A stored zero position is a value and gives false; only null gives true.
		/// </summary>
		public bool DoorsPosition
        {
            get { return m_Attributes["DoorsPosition"].Value == null; }
        }
		public bool EngineCode
        {
            get { return m_Attributes["EngineCode"].Value == null; }
        }
		public bool EngineDescription
        {
            get { return m_Attributes["EngineDescription"].Value == null; }
        }
		public bool EnginePosition
        {
            get { return m_Attributes["EnginePosition"].Value == null; }
        }
		public bool ModelSheet
        {
            get { return m_Attributes["ModelSheet"].Value == null; }
        }
		public bool SubModelCode
        {
            get { return m_Attributes["SubModelCode"].Value == null; }
        }
		public bool SubModelDescription
        {
            get { return m_Attributes["SubModelDescription"].Value == null; }
        }
		public bool SubModelPosition
        {
            get { return m_Attributes["SubModelPosition"].Value == null; }
        }
		/// <summary>
		/// SVersion is its own key, independent of ModelSheet.
		/// </summary>
		public bool SVersion
        {
            get { return m_Attributes["SVersion"].Value == null; }
        }
    }
}
