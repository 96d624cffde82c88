/*
 * Reports whether a text record's DateCreated, Header, Text and TextType entries are null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TextIsNull: IsNullHelper {
        public TextIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        /// <summary>
        /// Checked on its own; it says nothing about Header or Text.
        /// </summary>
        public bool DateCreated
        {
            get { return m_Attributes["DateCreated"].Value == null;}
        }
				
        public bool Header
        {
            get { return m_Attributes["Header"].Value == null;}
        }
				
        /// <summary>
        /// Stored text of any length returns false; only a null entry returns true.
        /// </summary>
        public bool Text
        {
            get { return m_Attributes["Text"].Value == null;}
        }
				
        public bool TextType
        {
            get { return m_Attributes["TextType"].Value == null;}
        }
    }
}
