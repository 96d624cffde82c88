/*
 * Relays the pad control's two COM event callbacks to its Windows Forms wrapper. The multicaster
 * implements the control's event interface. Each callback wraps its integer argument in a matching
 * event object and passes it to the parent wrapper's raise method. The two delegates give the
 * handler signatures for those event objects.
 */
namespace AxPAD2000Lib {
    // Source file for the _DPad2000Events_PadDestroyedEvent class

    public class _DPad2000Events_PadDestroyedEvent {
        public int errCode;

        public _DPad2000Events_PadDestroyedEvent(int errCode) {
            this.errCode = errCode;
        }
    }

    // Source file for the _DPad2000Events_LoadedEvent class

    public class _DPad2000Events_LoadedEvent {
        public int nWhat;

        public _DPad2000Events_LoadedEvent(int nWhat) {
            this.nWhat = nWhat;
        }
    }

    // Source file for the AxPad2000EventMulticaster class

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPad2000EventMulticaster : PAD2000Lib._DPad2000Events {

        /// <summary>
        /// Must not be null, because both callbacks dereference it without a check.
        /// </summary>
        private AxPad2000 parent;

        public AxPad2000EventMulticaster(AxPad2000 parent) {
            this.parent = parent;
        }

        public virtual void PadDestroyed(int errCode) {
            _DPad2000Events_PadDestroyedEvent e = new _DPad2000Events_PadDestroyedEvent(errCode);
            // The parent wrapper is passed as the sender, not this relay, so handlers see the
            // control they subscribed to.
            parent.RaiseOnPadDestroyed(parent, e);
        }


        public virtual void Loaded(int nWhat) {
            _DPad2000Events_LoadedEvent e = new _DPad2000Events_LoadedEvent(nWhat);
            // This follows the same pattern as PadDestroyed, with nWhat copied unchanged into the
            // event object.
            parent.RaiseOnLoaded(parent, e);
        }

    }

    // Source file for the _DPad2000Events_LoadedEventHandler class

    public delegate void _DPad2000Events_LoadedEventHandler(object sender, _DPad2000Events_LoadedEvent e);

    // Source file for the _DPad2000Events_PadDestroyedEventHandler class

    public delegate void _DPad2000Events_PadDestroyedEventHandler(object sender, _DPad2000Events_PadDestroyedEvent e);
}
