/*
 * Declares a member-less class in the manufacturer namespace.
 */
namespace CommonTools.Manufacturer
{
    /// <summary>
    /// Default accessibility is internal, so only this assembly sees it.
    /// </summary>
    class Mazda
    {
    }
}
