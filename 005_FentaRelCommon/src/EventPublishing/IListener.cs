/*
 * Contract for a listener that handles subjects of one type T.
 */
namespace FentaRel.Common.EventPublishing
{
    public interface IListener<T>
    {
        void Handle(T subject);
    }
}
