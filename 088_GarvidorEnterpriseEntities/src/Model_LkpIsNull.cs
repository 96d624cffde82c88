/*
 * Reports whether the ModelCode, ModelDesc, ModelKey, PaintBase and PanelBase entries of the
 * inherited m_Attributes table are null, with one lookup per read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class Model_LkpIsNull : IsNullHelper
    {
        public Model_LkpIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool ModelCode
        {
            get { return m_Attributes["ModelCode"].Value == null; }
        }
		public bool ModelDesc
        {
            get { return m_Attributes["ModelDesc"].Value == null; }
        }
		public bool ModelKey
        {
            get { return m_Attributes["ModelKey"].Value == null; }
        }
		/// <summary>
		/// PaintBase and PanelBase are distinct keys; a stored zero base still gives false.
		/// </summary>
		public bool PaintBase
        {
            get { return m_Attributes["PaintBase"].Value == null; }
        }
		public bool PanelBase
        {
            get { return m_Attributes["PanelBase"].Value == null; }
        }
    }
}
