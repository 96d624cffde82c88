/*
 * Enumerates three boolean encodings, bt10, btTrueFalse and btYesNo, numbered 0 to 2.
 */
namespace Garvidor.Enterprise.Mappers
{
    public enum BoolType
    {
        bt10 = 0,
        btTrueFalse = 1,
        btYesNo = 2
    }
}
