/*
 * Internal kinds of value, with Unknown as the zero default.
 */
namespace Garvidor.Enterprise.Mappers
{
    enum MutationTypeEnum
    {
        Unknown = 0,
        Unsupported = 1,
        String = 2,
        Amount = 3,
        Percentage = 4,
        Date = 5
    }
}
