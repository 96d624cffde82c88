using Garvidor.Enterprise.Entities;
using Garvidor.Common.Configuration;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Mappers
{
    /// <summary>
    /// Reads the first line of Output90 block 530
    /// </summary>
    class K530_01_N_Position : K5n1_01_Position, IOutput90Handler
    {
        public override int SupportedBlockType { get { return 530; } }
    }

    /// <summary>
    /// Reads the second line of Output90 block 530
    /// </summary>
    class K530_02_N_Position : K5n1_02_Position
    {
        public override int SupportedBlockType { get { return 530; } }
        public override int SupportedLineType { get { return 2; } }
    }
}
