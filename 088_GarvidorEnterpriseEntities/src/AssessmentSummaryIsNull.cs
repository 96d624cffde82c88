/*
 * Gives a null test for each listed attribute kept in an attribute table. The table goes to the
 * base constructor, and every getter indexes m_Attributes by its own literal key and returns
 * whether the entry's Value is a null reference. Because only null counts, a caller can use these
 * to separate a missing value from a zero, false or empty one.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentSummaryIsNull : IsNullHelper
    {
        /// <summary>
        /// Performs no checks itself; every test runs when its property is read.
        /// </summary>
        public AssessmentSummaryIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// AssessmentNumber
        ///</summary>
        public bool AssessmentNumber
        {
            get { return m_Attributes["AssessmentNumber"].Value == null; }
        }

        ///<summary>
        /// BOIReference
        ///</summary>
        public bool BOIReference
        {
            get { return m_Attributes["BOIReference"].Value == null; }
        }

        ///<summary>
        /// BusinessVersionCount
        ///</summary>
        public bool BusinessVersionCount
        {
            // A BusinessVersionCount of 0 is present and gives false.
            get { return m_Attributes["BusinessVersionCount"].Value == null; }
        }

        ///<summary>
        /// CompletedDate
        ///</summary>
        public bool CompletedDate
        {
            // CompletedDate and CopiedDate are separate entries; either may be null while the
            // other is set.
            get { return m_Attributes["CompletedDate"].Value == null; }
        }

        ///<summary>
        /// CopiedDate
        ///</summary>
        public bool CopiedDate
        {
            get { return m_Attributes["CopiedDate"].Value == null; }
        }

        ///<summary>
        /// CopiedFrom
        ///</summary>
        public bool CopiedFrom
        {
            // CopiedFrom is checked on its own key, apart from CopiedDate.
            get { return m_Attributes["CopiedFrom"].Value == null; }
        }

        ///<summary>
        /// CreationDate
        ///</summary>
        public bool CreationDate
        {
            get { return m_Attributes["CreationDate"].Value == null; }
        }

        ///<summary>
        /// EventCreatedCode
        ///</summary>
        public bool EventCreatedCode
        {
            get { return m_Attributes["EventCreatedCode"].Value == null; }
        }

        ///<summary>
        /// FirstCalc
        ///</summary>
        public bool FirstCalc
        {
            // FirstCalc reports absence only; a stored false or 0 gives false.
            get { return m_Attributes["FirstCalc"].Value == null; }
        }

        ///<summary>
        /// IsNewlyReceived
        ///</summary>
        public bool IsNewlyReceived
        {
            // True means IsNewlyReceived is unset, not that anything was newly received.
            get { return m_Attributes["IsNewlyReceived"].Value == null; }
        }

        ///<summary>
        /// LastUpdatedDate
        ///</summary>
        public bool LastUpdatedDate
        {
            get { return m_Attributes["LastUpdatedDate"].Value == null; }
        }

        ///<summary>
        /// Originator
        ///</summary>
        public bool Originator
        {
            get { return m_Attributes["Originator"].Value == null; }
        }

        ///<summary>
        /// SendToTrace
        ///</summary>
        public bool SendToTrace
        {
            // A SendToTrace of false is a stored value and reads false here.
            get { return m_Attributes["SendToTrace"].Value == null; }
        }

        ///<summary>
        /// SinPlaceLat
        ///</summary>
        public bool SinPlaceLat
        {
            // A latitude of 0 is a real value and gives false; only null gives true.
            get { return m_Attributes["SinPlaceLat"].Value == null; }
        }

        ///<summary>
        /// SinPlaceLong
        ///</summary>
        public bool SinPlaceLong
        {
            // Checked apart from the latitude, so one coordinate can be null while the other is
            // set.
            get { return m_Attributes["SinPlaceLong"].Value == null; }
        }

        ///<summary>
        /// State
        ///</summary>
        public bool State
        {
            get { return m_Attributes["State"].Value == null; }
        }

        ///<summary>
        /// UserRequestCreated
        ///</summary>
        public bool UserRequestCreated
        {
            // A UserRequestCreated of false likewise reads as not null.
            get { return m_Attributes["UserRequestCreated"].Value == null; }
        }

        ///<summary>
        /// UserStatus
        ///</summary>
        public bool UserStatus
        {
            get { return m_Attributes["UserStatus"].Value == null; }
        }

        ///<summary>
        /// WAN
        ///</summary>
        public bool WAN
        {
            get { return m_Attributes["WAN"].Value == null; }
        }
    }
}
