using System;
using System.Collections.Generic;
using FentaRel.Model;

namespace FentaRel.EventManagement
{
    /// <summary>
    /// Process started event object for the 
    /// ProcessStartedEvent()
    /// </summary>
    public class ProcessStartedEventArgs : EventArgs
    {
        ///<summary>
        ///Creates a new instance of the ProcessStartedEventArgs clase
        ///</summary>
        ///<param name="workItems">List of WorkItems</param>
        public ProcessStartedEventArgs(IEnumerable<WorkItem> workItems)
        {
            WorkItems = workItems;
        }

        ///<summary>
        ///Creates a new instance of the ProcessStartedEventArgs clase
        ///</summary>
        ///<param name="startMessage">Message of start activity</param>
        public ProcessStartedEventArgs(string startMessage)
        {
            StartMessage = startMessage;
        }

        /// <summary>
        /// List of WorWorkItems...
        /// </summary>
        public IEnumerable<WorkItem> WorkItems { get; private set; }

        /// <summary>
        /// Message of start activity...
        /// </summary>
        public String StartMessage { get; set; }
    }
}
