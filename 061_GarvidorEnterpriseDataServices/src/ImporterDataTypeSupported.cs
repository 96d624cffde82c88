/*
 * Lists the kinds of data that importers handle and provides the attribute that ties each importer
 * class to one kind.
 */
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
        Image,
        // The names the importers' callers (042, 045) give these kinds.
        MailDocument = Mail_XML,
        /// <summary>
        /// Each alias shares its target's value, so the factory treats it exactly like that name.
        /// </summary>
        MailInstruction = InstructionMail_XML,
        SAXIFAssessment = Assessment_XML,
        Assessment_Soltarex = Assessment_XML,
        CommonSave = Assessment_XML
    }

    /// <summary>
    /// One attribute per class and no inheritance, which fits the factory reading only the first
    /// attribute it finds.
    /// </summary>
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
