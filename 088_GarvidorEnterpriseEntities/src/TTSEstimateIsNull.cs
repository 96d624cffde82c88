/*
 * Gives estimate data a set of read-only null tests, one per attribute key, each comparing the
 * entry's Value with null at the moment it is read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
    [System.Serializable()]
    public class TTSEstimateIsNull : IsNullHelper
    {
        /// <summary>
        /// The constructor only forwards the table to IsNullHelper.
        /// </summary>
        public TTSEstimateIsNull (AttributeHashtable attributes) : base(attributes) {}

        /// <summary>
        /// Date, number and flag entries are treated alike: only a null reference yields true,
        /// whatever the entry's type.
        /// </summary>
        public bool AccidentDate{get{return m_Attributes["AccidentDate"].Value == null;}}
        public bool AssessmentNumber{get{return m_Attributes["AssessmentNumber"].Value == null;}}
        public bool ClaimNumber{get{return m_Attributes["ClaimNumber"].Value == null;}}
        public bool CreatedDate{get{return m_Attributes["CreatedDate"].Value == null;}}
        public bool Excess{get{return m_Attributes["Excess"].Value == null;}}
        public bool LastUpdated{get{return m_Attributes["LastUpdated"].Value == null;}}
        public bool Originator{get{return m_Attributes["Originator"].Value == null;}}
        public bool PolicyNumber{get{return m_Attributes["PolicyNumber"].Value == null;}}
        public bool VATPercent{get{return m_Attributes["VATPercent"].Value == null;}}
        public bool VATRegistered{get{return m_Attributes["VATRegistered"].Value == null;}}
    }
}
