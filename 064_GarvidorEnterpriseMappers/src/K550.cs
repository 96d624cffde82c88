using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 550
    /// </summary>
    class K550_01_P_Position : K5n1_01_Position, IOutput90Handler
    {
        public override int SupportedBlockType { get { return 550; } }
    }

    /// <summary>
    /// Reads the second line of Output90 block 550
    /// </summary>
    class K550_02_P_Position : K5n1_02_Position
    {
        public override int SupportedBlockType { get { return 550; } }
        public override int SupportedLineType { get { return 2; } }
    }

    /// <summary>
    /// Reads the third line of Output90 block 550
    /// </summary>
    class K550_03_P_Postion : K5n1_03_Position
    {

        public override int SupportedBlockType { get { return 550; } }
        public override int SupportedLineType { get { return 3; } }
    }
}
