/*
 * Inherits all K5n1_03_Position behaviour, changing only the reported block type (530) and line
 * type (3).
 */
namespace Garvidor.Enterprise.Mappers.K
{
    internal class K530_03_N_Position : K5n1_03_Position
    {
        public override int SupportedBlockType
        {
            get { return 530; }
        }

        public override int SupportedLineType
        {
            get { return 3; }
        }
    }
}
