/*
 * Offers eight null tests over the attribute table passed to the base constructor. Each getter
 * indexes m_Attributes by a fixed key and returns true only for a null Value, so zero, false and
 * empty values read as present.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    public class AssessmentFieldsIsNull : IsNullHelper
    {
        /// <summary>
        /// Nothing is checked at construction; the checks happen when a property is read.
        /// </summary>
        public AssessmentFieldsIsNull(AttributeHashtable attributes) : base(attributes) { }

        ///<summary>
        /// Code
        ///</summary>
        public bool Code
        {
            get { return m_Attributes["Code"].Value == null; }
        }

        ///<summary>
        /// ControlType
        ///</summary>
        public bool ControlType
        {
            get { return m_Attributes["ControlType"].Value == null; }
        }

        ///<summary>
        /// DataValue
        ///</summary>
        public bool DataValue
        {
            // DataValue is tested for null only; an empty string stored there gives false.
            get { return m_Attributes["DataValue"].Value == null; }
        }

        ///<summary>
        /// FieldDataType
        ///</summary>
        public bool FieldDataType
        {
            get { return m_Attributes["FieldDataType"].Value == null; }
        }

        ///<summary>
        /// FieldName
        ///</summary>
        public bool FieldName
        {
            get { return m_Attributes["FieldName"].Value == null; }
        }

        ///<summary>
        /// LabelText
        ///</summary>
        public bool LabelText
        {
            get { return m_Attributes["LabelText"].Value == null; }
        }

        ///<summary>
        /// MetaData
        ///</summary>
        public bool MetaData
        {
            // MetaData follows the same rule: present but empty reads false.
            get { return m_Attributes["MetaData"].Value == null; }
        }

        ///<summary>
        /// SequenceNumber
        ///</summary>
        public bool SequenceNumber
        {
            // A SequenceNumber of 0 is a value, so this returns false for it.
            get { return m_Attributes["SequenceNumber"].Value == null; }
        }
    }
}
