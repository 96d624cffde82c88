/*
 * Contract for publishing typed subjects to listeners registered as untyped objects.
 */
namespace FentaRel.Common.EventPublishing
{
    public interface IEventPublisher
    {
        void PublishEvent<T>(T subject);
        void AddListener(object listener);
        void RemoveListener(object listener);
    }
}
