/*
 * Carries one additional field as eight optional strings under the soltarexMS namespace, written in
 * the fixed Order from Code (0) to SequenceNumber (7); any element the sender omits deserializes
 * to null.
 */
using System.Runtime.Serialization;

namespace Garvidor.Soltarex.Contracts.DataContracts
{
    [DataContract(Namespace = "http://contracts.example/soltarexMS/services/2010/09", Name = "SoltarexAdditionalField")]
    public class SoltarexAdditionalField
    {
        string _code;
        [DataMember(Name = "Code", IsRequired = false, Order = 0)]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        string _controlType;
        [DataMember(Name = "ControlType", IsRequired = false, Order = 1)]
        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }

        /// <summary>
        /// Nothing here converts DataValue: it stays a string whatever FieldDataType holds, so a
        /// reader has to interpret the two members together.
        /// </summary>
        string _dataValue;
        [DataMember(Name = "DataValue", IsRequired = false, Order = 2)]
        public string DataValue
        {
            get { return _dataValue; }
            set { _dataValue = value; }
        }

        string _fieldDataType;
        [DataMember(Name = "FieldDataType", IsRequired = false, Order = 3)]
        public string FieldDataType
        {
            get { return _fieldDataType; }
            set { _fieldDataType = value; }
        }

        string _fieldName;
        [DataMember(Name = "FieldName", IsRequired = false, Order = 4)]
        public string FieldName
        {
            get { return _fieldName; }
            set { _fieldName = value; }
        }

        string _labelText;
        [DataMember(Name = "LabelText", IsRequired = false, Order = 5)]
        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; }
        }

        string _MetaData;
        [DataMember(Name = "MetaData", IsRequired = false, Order = 6)]
        public string MetaData
        {
            get { return _MetaData; }
            set { _MetaData = value; }
        }

        /// <summary>
        /// SequenceNumber is a string, so sorting fields by it compares text: "10" sorts before "9"
        /// unless the value is parsed to a number first.
        /// </summary>
        string _SequenceNumber;
        [DataMember(Name = "SequenceNumber", IsRequired = false, Order = 7)]
        public string SequenceNumber
        {
            get { return _SequenceNumber; }
            set { _SequenceNumber = value; }
        }
    }
}
