/*
 * Reports whether each field of a split calculation history record is null, reading the inherited
 * attribute table by literal key on every call.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities {

		
    [Serializable]
    public class SplitCalculationHistoryIsNull: IsNullHelper {
        /// <summary>
        /// Forwards the table to IsNullHelper; the getters below read it back through m_Attributes.
        /// </summary>
        public SplitCalculationHistoryIsNull(AttributeHashtable attributes): base(attributes) {
        }
				
        public bool AssessmentNumber
        {
            get { return m_Attributes["AssessmentNumber"].Value == null;}
        }
				
        public bool CalcSplitCode
        {
            get { return m_Attributes["CalcSplitCode"].Value == null;}
        }
				
        public bool DateOfCalculation
        {
            get { return m_Attributes["DateOfCalculation"].Value == null;}
        }
				
        public bool DocumentId
        {
            get { return m_Attributes["DocumentId"].Value == null;}
        }
				
        public bool InputData
        {
            get { return m_Attributes["InputData"].Value == null;}
        }
				
        public bool Originator
        {
            get { return m_Attributes["Originator"].Value == null;}
        }
				
        /// <summary>
        /// Key taken verbatim; it is independent of InputData, so either can be null alone.
        /// </summary>
        public bool Output90Data
        {
            get { return m_Attributes["Output90Data"].Value == null;}
        }
				
        /// <summary>
        /// A sequence of 0 is a stored value, so this returns false; only a null entry returns
        /// true.
        /// </summary>
        public bool Sequence
        {
            get { return m_Attributes["Sequence"].Value == null;}
        }
				
        public bool SessionId
        {
            get { return m_Attributes["SessionId"].Value == null;}
        }
				
        public bool SnapshotId
        {
            get { return m_Attributes["SnapshotId"].Value == null;}
        }
    }
}
