using System;

namespace Garvidor.Enterprise.DataServices
{
    public enum ImporterDataType
    {
        Assessment_XML,
        Mail_XML,
        AdministrationMail_XML,
        InstructionMail_XML,
        InterimAdviceMail_XML,
        Image
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ImporterDataTypeSupported : Attribute
    {
        private ImporterDataType m_SupportedDataType;

        public ImporterDataTypeSupported(ImporterDataType DataType) 
        {
            this.m_SupportedDataType = DataType;
        }

        public ImporterDataType SupportedDataType { get { return m_SupportedDataType; } }

    }
}
