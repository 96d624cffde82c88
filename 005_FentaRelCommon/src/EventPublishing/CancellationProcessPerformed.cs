/*
 * Carries no data; its type alone can mark a published event.
 */
namespace FentaRel.Common.EventPublishing
{
    public class CancellationProcessPerformed
    {
    }
}
