using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 560
    /// </summary>
    class K560_01_V_Position : K5n1_01_Position, IOutput90Handler
    {
        public override int SupportedBlockType { get { return 560; } }
    }

    /// <summary>
    /// Reads the second line of Output90 block 560
    /// </summary>
    class K560_02_V_Position : K5n1_02_Position
    {
        public override int SupportedBlockType { get { return 560; } }
        public override int SupportedLineType { get { return 2; } }
    }

    /// <summary>
    /// Reads the third line of Output90 block 560
    /// </summary>
    class K560_03_V_Position : K5n1_03_Position
    {
        public override int SupportedBlockType { get { return 560; } }
        public override int SupportedLineType { get { return 3; } }
    }
}
