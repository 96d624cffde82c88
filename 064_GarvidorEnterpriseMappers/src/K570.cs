using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 570
    /// </summary>
    class K570_01_U_Position : K5n1_01_Position, IOutput90Handler
    {
        public override int SupportedBlockType { get { return 570; } }
    }

    /// <summary>
    /// Reads the third line of Output90 block 570
    /// </summary>
    class K570_03_U_Postion : K5n1_03_Position
    {

        public override int SupportedBlockType { get { return 570; } }
        public override int SupportedLineType { get { return 3; } }
    }
}
