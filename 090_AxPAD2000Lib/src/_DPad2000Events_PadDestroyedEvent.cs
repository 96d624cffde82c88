/*
 * Empty EventArgs passed to PadDestroyed handlers; it carries no data, and its attributes hide it
 * from COM and from IntelliSense.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AxPAD2000Lib
{
    [ComVisible(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class _DPad2000Events_PadDestroyedEvent : EventArgs
    {
        public _DPad2000Events_PadDestroyedEvent()
        {
        }
    }
}
