/*
 * Keeps the K5n1_02_Position behaviour unchanged, except that it reports block type 570 and line
 * type 2.
 */
namespace Garvidor.Enterprise.Mappers.K
{
    /// <remarks>
    /// Labour description
    /// </remarks>
    internal class K570_02_U_Position : K5n1_02_Position
    {
        public override int SupportedBlockType
        {
            get { return 570; }
        }

        public override int SupportedLineType
        {
            get { return 2; }
        }
    }
}
