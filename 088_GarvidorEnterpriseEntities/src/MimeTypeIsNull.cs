/*
 * Reports whether each of six MIME-type attributes holds a null Value in the inherited
 * m_Attributes table, with one keyed lookup per read.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class MimeTypeIsNull : IsNullHelper
    {
        public MimeTypeIsNull(AttributeHashtable attributes)
            : base(attributes)
        {
        }

		public bool Description
        {
            get { return m_Attributes["Description"].Value == null; }
        }
		public bool Extension
        {
            get { return m_Attributes["Extension"].Value == null; }
        }
		/// <summary>
		/// FullType, Type and SubType are three distinct keys; a null FullType does not make Type
		/// or SubType null.
		/// </summary>
		public bool FullType
        {
            get { return m_Attributes["FullType"].Value == null; }
        }
		public bool PermitDefault
        {
            get { return m_Attributes["PermitDefault"].Value == null; }
        }
		public bool SubType
        {
            get { return m_Attributes["SubType"].Value == null; }
        }
		public bool Type
        {
            get { return m_Attributes["Type"].Value == null; }
        }
    }
}
