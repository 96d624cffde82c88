/*
 * Reports whether a time zone record's Code, CountryCode and Name entries are null, one lookup per
 * read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class TimeZoneIsNull: IsNullHelper {
        public TimeZoneIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null;}
        }
				
        /// <summary>
        /// Separate from Code: a zone can have a code with a null country code.
        /// </summary>
        public bool CountryCode
        {
            get { return m_Attributes["CountryCode"].Value == null;}
        }
				
        public bool Name
        {
            get { return m_Attributes["Name"].Value == null;}
        }
    }
}
