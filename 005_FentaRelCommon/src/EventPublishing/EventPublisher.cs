/*
 * Dispatches events to listeners by type, holding each listener through a weak reference so that
 * registering does not keep it alive. PublishEvent<T> picks the live listeners implementing
 * IListener<T> and calls Handle on each; listeners of other types are skipped. A lazily created
 * shared instance is available through GetInstance.
 */
using System;
using System.Collections.Generic;

namespace FentaRel.Common.EventPublishing
{
    public class EventPublisher : IEventPublisher
    {
        static EventPublisher m_instance;

        public static IEventPublisher GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new EventPublisher();
            }
            return m_instance;
        }

        List<WeakReference> m_listeners;

        public EventPublisher()
        {
            m_listeners = new List<WeakReference>();
        }     

        public void PublishEvent<T>(T subject)
        {
            // Matches are gathered before any handler runs, so a handler that adds or removes
            // listeners does not alter m_listeners while it is being walked.
            var activeListeners = new List<IListener<T>>();   

            foreach (var wre in m_listeners)
            {
                if (!wre.IsAlive)
                {
                    continue;
                }

                var currListener = wre.Target as IListener<T>;

                if (currListener != null)
                {
                    activeListeners.Add(currListener);
                }
            }

            foreach (var listener in activeListeners)
            {
                listener.Handle(subject);
            }
        }

        public void AddListener(object listener)
        {
            m_listeners.Add(new WeakReference(listener));
        }

        public void RemoveListener(object listener)
        {
            // Only the first live reference to this exact object is removed; a listener added
            // twice keeps its other entry, and dead entries stay in the list.
            var wr = m_listeners.Find(x => x.IsAlive && x.Target == listener);
            if (wr != null)
            {
                m_listeners.Remove(wr);
            }
        }
    }
}
