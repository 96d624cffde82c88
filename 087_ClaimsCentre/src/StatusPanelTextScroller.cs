/*
 * Scrolls queued text across a ToolStripStatusLabel on each System.Timers.Timer tick. Each message
 * first appears behind a shrinking run of leading spaces, so it slides left. It is then held until
 * a wait count runs out, after which the next queued message takes over. Messages move from the
 * main queue to a repeat queue as they are shown and are moved back once the main queue is empty,
 * so the set cycles. Callers fill the queues with EnqueueMessage or SetSingleMessage and drive the
 * timer with Start and Stop, and queue changes happen under a shared lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Timers;

namespace ClaimsCentre
{
    /// <summary>
    /// Used to scroll messages in the status bar.
    /// </summary>
    internal class StatusPanelTextScroller
    {
        /// <summary>
        /// Static, so every scroller instance shares this one lock around its queues.
        /// </summary>
        private static object m_lock = new object();

        /// <summary>
        /// Milliseconds between timer ticks.
        /// </summary>
        private const Int32 TIMER_INTERVAL = 25;
        /// <summary>
        /// Ticks to hold a fully slid message: 600 × 25 ms gives about 15 seconds before the next
        /// message.
        /// </summary>
        private const Int32 MAX_WAIT = 600;

        private readonly ToolStripStatusLabel m_label;
        /// <summary>
        /// Messages not yet shown in the current cycle.
        /// </summary>
        private readonly Queue m_messageQueue;
        /// <summary>
        /// Messages already shown, kept so they can refill m_messageQueue.
        /// </summary>
        private readonly Queue m_repeatQueue;
        private readonly System.Timers.Timer m_timer;

        private String m_currentMessage;
        private Boolean m_subscribed;

        /// <summary>
        /// Leading spaces still to remove, one per tick.
        /// </summary>
        private Int32 m_bufferCount;
        private Int32 m_waitCount;
        /// <summary>
        /// A 0 or 1 flag set with Interlocked so that only one tick runs Animate at a time.
        /// </summary>
        private Int32 m_animating;

        /// <summary>
        /// Initializes a new instance of the StatusPanelTextScroller class.
        /// It must be a non-null and valid instance of ToolStripStatusLabel.
        /// </summary>
        /// <param name="label"></param>
        public StatusPanelTextScroller(ToolStripStatusLabel label)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            this.m_label = label;

            m_timer = new System.Timers.Timer();
            m_timer.Interval = StatusPanelTextScroller.TIMER_INTERVAL;

            this.m_bufferCount = this.BufferCount();
            this.m_waitCount = 0;

            this.m_messageQueue = new Queue();
            this.m_repeatQueue = new Queue();
        }

        /// <summary>
        /// Set a single message to be scrolled.
        /// </summary>
        /// <param name="message"></param>
        public void SetSingleMessage(String message)
        {
            if (String.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException("message");
            }

            // Only the queues are cleared, not CurrentMessage, so a message already scrolling
            // stays until its wait ends and the new one follows.
            ClearQueue();
            EnqueueMessage(message);
        }

        /// <summary>
        /// Have this new message scroll.
        /// </summary>
        /// <param name="message"></param>
        public void EnqueueMessage(String message)
        {
            if (String.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException("message");
            }
            
            lock(m_lock)
            {
                this.Push(message);
                // The new message is taken at once only when nothing is showing; otherwise it
                // waits its turn in the queue.
                if (String.IsNullOrEmpty(this.CurrentMessage))
                {
                    if (this.Peak())
                    {
                        this.CurrentMessage = this.Pop();
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the message that is scrolling.
        /// </summary>
        public String CurrentMessage
        {
            get { return m_currentMessage; }
            internal set { m_currentMessage = value; }
        }

        /// <summary>
        /// Starts the text scrolling.
        /// </summary>
        public void Start()
        {
            if (!m_timer.Enabled)
            {
                m_timer.Enabled = true;
                // m_subscribed keeps Animate from being attached twice across repeated Start
                // calls.
                if (!m_subscribed)
                {
                    m_timer.Elapsed += Animate;
                    m_subscribed = true;
                }
            }
        }

        /// <summary>
        /// Stops the text scrolling.
        /// </summary>
        public void Stop()
        {
            if (m_timer.Enabled)
            {
                m_timer.Enabled = false;
                if (m_subscribed)
                {
                    m_timer.Elapsed -= Animate;
                    m_subscribed = false;
                }
            }
        }

        /// <summary>
        /// Empty the message queue.
        /// </summary>
        public void ClearQueue()
        {
            lock (m_lock)
            {
                this.Clear();
            }
        }

        private void Animate(Object sender, ElapsedEventArgs e)
        {
            // Skip this tick if the previous one is still running.
            if (Interlocked.CompareExchange(ref m_animating, 1, 0) != 0)
            {
                return;
            }
            try
            {
            // While padding remains, the message is drawn behind m_bufferCount spaces; a label 200
            // wide starts at 40 spaces, so the slide takes 40 ticks, about one second.
            if (m_bufferCount > 0)
            {
                // This if/else is required because it is not ok to manipulate
                // a Toolstrip from the non-UI thread.  Since only ClaimsCentre
                // can invoke this animation it is ok to do the refernece to
                // the active control.
                
                string pad = new string(' ', m_bufferCount);
                if (m_label.GetCurrentParent().InvokeRequired)
                {
                    m_label.GetCurrentParent().Invoke((MethodInvoker)delegate()
                    {
                        m_label.Text = pad + m_currentMessage; 
                    });
                }
                else
                {
                    m_label.Text = pad + m_currentMessage;
                }
                
                m_bufferCount--;
            }
            else if (m_bufferCount <= 0 && m_waitCount == MAX_WAIT)
            {
                lock (m_lock)
                {
                    this.m_bufferCount = this.BufferCount();
                    this.m_waitCount = 0;

                    if (this.Peak())
                    {
                        this.CurrentMessage = this.Pop();
                    }
                    else
                    {
                        // When the main queue is empty, shown messages are moved back so they
                        // repeat in the same order; if both queues are empty, CurrentMessage stays
                        // as it was and slides in again.
                        this.Transfer();
                        if (this.Peak())
                        {
                            this.CurrentMessage = this.Pop();
                        }
                    }
                }
            }
            else
            {
                // Hold phase: the count rises to MAX_WAIT, so the switch happens on the tick after
                // the 600th increment.
                m_waitCount++;
            }
            }
            finally
            {
                Interlocked.Exchange(ref m_animating, 0);
            }
        }

        private Int32 BufferCount()
        {
            // Allows five width units per space, so a width of 200 gives 40 spaces.
            return this.m_label.Width / 5;
        }

        private String Pop()
        {
            // Every shown message is copied to the repeat queue so it can cycle back later.
            String value = (String)this.m_messageQueue.Dequeue();
            this.m_repeatQueue.Enqueue(value);

            return value;
        }

        private void Push(String message)
        {
            this.m_messageQueue.Enqueue(message);
        }

        private Boolean Peak()
        {
            return (this.m_messageQueue.Count > 0);
        }

        private void Transfer()
        {
            while (this.m_repeatQueue.Count > 0)
            {
                this.Push((String)this.m_repeatQueue.Dequeue());
            }
        }

        private void Clear()
        {
            while (this.m_messageQueue.Count > 0)
            {
                this.m_messageQueue.Dequeue();
            }
            while (this.m_repeatQueue.Count > 0)
            {
                this.m_repeatQueue.Dequeue();
            }
        }
    }
}
