/*
 * Declares a contract to load from a stream or an assessment document, write to a stream, merge
 * with another instance and create an empty one.
 */
namespace Garvidor.Enterprise.Mappers
{
    using System.IO;
    using Garvidor.Enterprise.Entities;

    public interface IFakturn
    {
        void Load(Stream inFakturnStream);

        void Load(AssessmentDocument assessmentDoc, string output90);

        void Write(Stream outFakturnStream);

        void Merge(IFakturn fakturn);

        void Merge(IFakturn fakturn, MergeOptions options);

        void CreateEmptyFakturn();
    }
}
