/*
 * Declares the public VinDecoder class, which has no members of its own.
 */
namespace CommonTools
{
    public class VinDecoder
    {

    }
}
