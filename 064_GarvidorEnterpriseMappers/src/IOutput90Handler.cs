/*
 * Contract for one fixed-width record kind, keyed by block and line type: each handler parses a
 * data string, maps between it and an AssessmentDocument, and writes lines.
 */
using Garvidor.Common;
using Garvidor.Enterprise.Business.CalcDeductibles;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Features;

namespace Garvidor.Enterprise.Mappers
{
    internal interface IOutput90Handler
    {
        int SupportedBlockType { get; }

        int SupportedLineType { get; }

        void Read(string data);

        string[] Write();

        void DoMapping(Output90Mapper.MapDirection direction, AssessmentDocument assessment);

        BaseOutput90Record HandlerInstance { get; }
    }
}
