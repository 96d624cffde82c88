/*
 * Answers, for twelve attributes, whether each Value in the inherited m_Attributes table is null.
 * Every getter does one keyed lookup per read, and none depends on another.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Manuf_LkpIsNull : IsNullHelper
    {
        public Manuf_LkpIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		/// <summary>
		/// BoxCodeY1, BoxCodeY2 and BoxCodeY4 are three separate keys, and no Y3 key is read here.
		/// </summary>
		public bool BoxCodeY1
        {
            get { return m_Attributes["BoxCodeY1"].Value == null; }
        }
		public bool BoxCodeY2
        {
            get { return m_Attributes["BoxCodeY2"].Value == null; }
        }
		public bool BoxCodeY4
        {
            get { return m_Attributes["BoxCodeY4"].Value == null; }
        }
		public bool DateStamp
        {
            get { return m_Attributes["DateStamp"].Value == null; }
        }
		public bool Developer
        {
            get { return m_Attributes["Developer"].Value == null; }
        }
		public bool ILock
        {
            get { return m_Attributes["ILock"].Value == null; }
        }
		public bool ManufCode
        {
            get { return m_Attributes["ManufCode"].Value == null; }
        }
		public bool ManufName
        {
            get { return m_Attributes["ManufName"].Value == null; }
        }
		/// <summary>
		/// A stored empty string counts as a value and gives false here.
		/// </summary>
		public bool PaintMethod
        {
            get { return m_Attributes["PaintMethod"].Value == null; }
        }
		public bool Parent
        {
            get { return m_Attributes["Parent"].Value == null; }
        }
		/// <summary>
		/// Tests only whether the PKey Value is null; the key value itself is not inspected.
		/// </summary>
		public bool PKey
        {
            get { return m_Attributes["PKey"].Value == null; }
        }
		public bool Type
        {
            get { return m_Attributes["Type"].Value == null; }
        }
    }
}
