/*
 * Padding side: Left is 0 and Right is 1.
 */
namespace Garvidor.Enterprise.Mappers
{
    public enum PaddingType
    {
        Left = 0,
        Right = 1
    }
}
