/*
 * Signature for Loaded handlers: the sender plus an empty _DPad2000Events_LoadedEvent argument.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace AxPAD2000Lib
{
    [ComVisible(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void _DPad2000Events_LoadedEventHandler(
        object sender,
        _DPad2000Events_LoadedEvent e
        );
}
