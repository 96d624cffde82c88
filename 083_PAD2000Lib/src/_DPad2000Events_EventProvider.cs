/*
 * Connects .NET delegates to a COM object's outgoing event interface through the standard
 * connection-point mechanism. The constructor only stores the container. The first add_ call looks
 * up the connection point, and every add_ call registers its own sink helper object. The remove_
 * methods look up the helper that holds the given delegate and unregister it, and removing the
 * last helper releases the connection point. All add and remove calls lock on the provider
 * instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace PAD2000Lib
{
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed partial class _DPad2000Events_EventProvider : _DPad2000Events_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
                    m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscription, each with its own cookie and a single delegate
        /// of either kind; null before the first add_ call and again after the last removal.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means detached, which is what makes the add_ methods call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock while detached. It fetches the connection point for the event
        /// interface named by the GUID and starts a fresh, empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            Guid tmpGuid = new Guid(new byte[] { 93, 235, 180, 114, 198, 49, 209, 17, 128, 199, 0, 0, 192, 15, 29, 170 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tmp);
            m_ConnectionPoint = tmp;

            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call advises a new sink, so adding the same handler twice creates two helpers with
        /// two cookies and needs two removals.
        /// </summary>
        public void add_PadDestroyed(_DPad2000Events_PadDestroyedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DPad2000Events_SinkHelper tmp = new _DPad2000Events_SinkHelper();
                int dwCookie = 0;
                // The cookie returned here is kept on the helper because Unadvise needs it later.
                m_ConnectionPoint.Advise(tmp, out dwCookie);
                tmp.m_dwCookie = dwCookie;
                tmp.m_PadDestroyedDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
        }
        
        /// <summary>
        /// Removes only the first helper whose PadDestroyed delegate equals the handler. Helpers
        /// that hold a Loaded delegate have a null field here and are skipped. An unknown handler,
        /// or no subscriptions at all, leaves everything unchanged.
        /// </summary>
        public void remove_PadDestroyed(_DPad2000Events_PadDestroyedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        _DPad2000Events_SinkHelper helper = (_DPad2000Events_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_PadDestroyedDelegate != null && helper.m_PadDestroyedDelegate.Equals(handler))
                        {
                            // Removing inside the loop is fine because the loop breaks right
                            // after.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              
                            // helperCount is the count taken before the removal, so 1 means no
                            // helpers of either kind remain. For example, with one Loaded and one
                            // PadDestroyed helper the count is 2, and the connection stays open.
                            if (helperCount == 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;            
                                m_aEventSinkHelpers = null;
                            }
            
                            break;
                        }
                    }
                }
            }        
        }

        public void add_Loaded(_DPad2000Events_LoadedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DPad2000Events_SinkHelper tmp = new _DPad2000Events_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(tmp, out dwCookie);
                tmp.m_dwCookie = dwCookie;
                tmp.m_LoadedDelegate = handler;

                m_aEventSinkHelpers.Add(tmp);
            }
        }
        
        /// <summary>
        /// Works like remove_PadDestroyed, but matches on the Loaded delegate.
        /// </summary>
        public void remove_Loaded(_DPad2000Events_LoadedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < helperCount; i++)
                    {
                        _DPad2000Events_SinkHelper helper = (_DPad2000Events_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_LoadedDelegate != null && helper.m_LoadedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            
                            if (helperCount == 1) 
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;            
                                m_aEventSinkHelpers = null;
                            }
            
                            break;
                        }
                    }
                }
            }        
        }

        /// <summary>
        /// The cast fails if the object lacks IConnectionPointContainer. Nothing is attached until
        /// the first add_ call.
        /// </summary>
        public _DPad2000Events_EventProvider(object connectionContainer)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) connectionContainer;
        }

        public void Dispose()
        {
            // GC.SuppressFinalize then stops the garbage collector from running finalization
            // again.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
