using Garvidor.Enterprise.DataServices;

namespace Garvidor.Enterprise.LorbeRex.DataImporters
{
    /// <summary>
    /// The kinds of 061's data importers under the bridge's names (the values are ImporterDataType's).
    /// </summary>
    public enum ImporterDataTypeEnum
    {
        InstructionMail = ImporterDataType.InstructionMail_XML
    }
}
