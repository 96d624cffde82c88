/*
 * Declares managed COM interop types for a Pad control and a customMOS object: two coclasses, the
 * dispatch interfaces they implement, an event interface with its sink helper and delegates, and
 * several enumerations. Calls on Pad2000Class or CustomMOSClass have no managed body. The runtime
 * forwards each call to the COM object through IDispatch, using the DispId attached to the method
 * and marshaling strings as BSTRs. Events flow the other way: the component calls PadDestroyed or
 * Loaded on a _DPad2000Events sink, and _DPad2000Events_SinkHelper passes each call on to the
 * delegate stored in the matching field. The DispId on each coclass method must match its
 * interface counterpart, and both must match the component's own numbering.
 */
namespace PAD2000Lib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event sink helper class for _DPad2000Events
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DPad2000Events_SinkHelper : _DPad2000Events {
        /// <summary>
        /// PadDestroyed event handler member
        /// </summary>
        public _DPad2000Events_PadDestroyedEventHandler m_PadDestroyedDelegate;
        /// <summary>
        /// Loaded event handler member
        /// </summary>
        public _DPad2000Events_LoadedEventHandler m_LoadedDelegate;
        /// <summary>
        /// IConnectionPoint cookie
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Wrapper function for PadDestroyed.  This function raises the OnPadDestroyed event.
        /// </summary>
        public void PadDestroyed(int a) {
            // Without this check, an event arriving with no handler attached would throw
            // NullReferenceException; with it, the call simply returns.
            if ((m_PadDestroyedDelegate != null)) {
                // The error code is passed on as the raw int. The handler runs synchronously, so
                // PadDestroyed does not return until the handler finishes, and an exception thrown
                // in the handler leaves this method.
                m_PadDestroyedDelegate(a);
                }
            }

        /// <summary>
        /// Wrapper function for Loaded.  This function raises the OnLoaded event.
        /// </summary>
        public void Loaded(int a) {
            // Same guard as PadDestroyed: with no Loaded handler attached, the event is ignored
            // instead of throwing.
            if ((m_LoadedDelegate != null)) {
                // nWhat is forwarded unchanged. If the delegate holds several combined handlers,
                // they run in the order they were combined.
                m_LoadedDelegate(a);
                }
            }

        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. It starts with
        /// a zero cookie and no handlers, so an event that arrives before a handler is assigned is
        /// dropped by the null checks in PadDestroyed and Loaded.
        /// </summary>
        internal _DPad2000Events_SinkHelper() {
            // A connection-point cookie is the token IConnectionPoint.Advise returns and Unadvise
            // takes back, so zero here means no subscription has been recorded on this sink yet.
            m_dwCookie = 0;
            // Each handler field is public and holds one delegate. Assigning to it replaces the
            // previous value unless the caller combines delegates itself.
            m_PadDestroyedDelegate = null;
            m_LoadedDelegate = null;
            }
        }

    /// <summary>
    /// CoClass for customMOS.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("605E0223-0900-11D3-830C-004F4E015DFB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class CustomMOSClass : ICustomMOS, CustomMOS {

        /// <summary>
        /// Extern with InternalCall means there is no managed body; the runtime routes the call to
        /// the COM object under this dispatch ID, the same one ICustomMOS.AddItem uses. Item is
        /// marshaled as a BSTR, and the bool result comes from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);

        /// <summary>
        /// iItem is a 16-bit short, so a caller holding an int index must cast it, and values above
        /// 32767 cannot be passed. This ID must stay equal to the one on ICustomMOS.DelItem.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DelItem(short iItem);

        /// <summary>
        /// DeleteGrp passes no arguments. Renaming it in C# changes nothing on the COM side,
        /// because dispatch goes by the DispId rather than by the method name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteGrp();
        }

    /// <summary>
    /// Dispatch interface for customMOS.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("605E0221-0900-11D3-830C-004F4E015DFB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICustomMOS {
        
        /// <summary>
        /// Because the interface is IDispatch-only, each call becomes an IDispatch Invoke with this
        /// ID. CustomMOSClass.AddItem carries the same ID, so the two must change together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AddItem([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Item);
        
        /// <summary>
        /// The short argument travels as a 16-bit value; the bool reply is converted from the
        /// component's result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DelItem(short iItem);
        
        /// <summary>
        /// No arguments are sent; only the dispatch ID selects the member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool DeleteGrp();
    }

    /// <summary>
    /// CoClass for the Pad control.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("PAD2000Lib._DPad2000Events\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("72B4EB5E-31C6-11D1-80C7-0000C00F1DAA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class Pad2000Class : _DPad2000, Pad2000, _DPad2000Events_Event {
        
        /// <summary>
        /// The class's ComSourceInterfaces attribute names _DPad2000Events in a null-separated,
        /// double-null-terminated list, which is how the runtime learns the event interface. Each
        /// method here mirrors the _DPad2000 member with the same DispId. The IDs run 76 to 83,
        /// then 93, 94, 99 to 101 and -552, so renumbering them in sequence would point calls at
        /// different members of the component. nCurZone is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int LoadKalkulation(short nCurZone);
        
        /// <summary>
        /// cWhat is marshaled as a BSTR, a length-prefixed COM string; a null C# string passes as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetLicence([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cWhat);
        
        /// <summary>
        /// Both strings are marshaled as BSTRs in the declared order. Swapping cManufacturer and
        /// cCarType would still compile but would send each value in the other's position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool LoadData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cManufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cCarType);
        
        /// <summary>
        /// No arguments; the int result is whatever the component returns for this ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ShowPad();
        
        /// <summary>
        /// cCode goes out as a BSTR, and the bool result comes back from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RegistrationNumber([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cCode);
        
        /// <summary>
        /// Takes eight positional arguments: three BSTR strings, two 16-bit shorts and three bools.
        /// The BSTR result is marshaled back into a managed string. Over IDispatch the arguments
        /// travel as VARIANTs, so each bool is sent as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetAV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cInitAV, short nStyle, short nPlausibility, bool bSubType, bool bPen, bool bLight, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cManufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cMainType);
        
        /// <summary>
        /// nWhat is a 16-bit short, and the int result is returned as the component produced it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int EditUserData(short nWhat);
        
        /// <summary>
        /// The result is marshaled as an IDispatch pointer and surfaces as a plain object. Callers
        /// reach its members through late binding or by casting it to a COM interface the object
        /// supports.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object CustomMOS([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Grp);
        
        /// <summary>
        /// bShow is an int, not a bool, so it is sent as a 32-bit integer; the BSTR result becomes
        /// a managed string. GetLF below has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetRF(int bShow);
        
        /// <summary>
        /// Same signature as GetRF; the only difference is the dispatch ID the runtime invokes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLF(int bShow);
        
        /// <summary>
        /// Takes twelve BSTR arguments, the labour rates included, so the caller must format any
        /// number as a string. The arguments are matched by position, and the int result comes from
        /// the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CreateFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Model, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Submodel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ModelOptions, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UnitOfMechanicalLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate2, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate3, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UnitOfPaintLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PaintLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PaintSystem);
        
        /// <summary>
        /// No arguments; the returned BSTR is converted into a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetFileAsString();
        
        /// <summary>
        /// FileString goes out as a single BSTR, and the int result is returned unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int PutFileAsString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileString);

        /// <summary>
        /// -552 is the standard OLE dispatch ID for an about box, so this member is found by that
        /// fixed ID rather than by one from the 76 to 101 range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        }

    /// <summary>
    /// Dispatch interface for Pad Class.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("72B4EB5C-31C6-11D1-80C7-0000C00F1DAA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public partial interface _DPad2000 {
        
        /// <summary>
        /// Dispatch interface for the Pad control. Each member's ID equals that of the Pad2000Class
        /// method with the same name, so an edit to one side must be made on the other. The short
        /// argument is sent as 16 bits.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LoadKalkulation(short nCurZone);
        
        /// <summary>
        /// Mirrors Pad2000Class.GetLicence: cWhat is a BSTR, and the reply is converted to bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool GetLicence([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cWhat);
        
        /// <summary>
        /// Two BSTR arguments, passed by position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool LoadData([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cManufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cCarType);
        
        /// <summary>
        /// No arguments; the return value is an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ShowPad();
        
        /// <summary>
        /// A single BSTR argument with a bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool RegistrationNumber([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cCode);
        
        /// <summary>
        /// Argument order and types must match Pad2000Class.GetAV exactly, because Invoke passes
        /// arguments by position: three strings, two shorts and three bools.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetAV([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cInitAV, short nStyle, short nPlausibility, bool bSubType, bool bPen, bool bLight, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cManufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string cMainType);
        
        /// <summary>
        /// Short argument, int result, the same as the coclass method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EditUserData(short nWhat);
        
        /// <summary>
        /// The return value is marshaled as IDispatch and exposed as object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object CustomMOS([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Grp);
        
        /// <summary>
        /// Takes an int argument and returns a BSTR; it has the same shape as GetLF.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetRF(int bShow);
        
        /// <summary>
        /// Differs from GetRF only in its dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLF(int bShow);
        
        /// <summary>
        /// All twelve arguments are BSTR strings in a fixed positional order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CreateFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Manufacturer, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Model, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Submodel, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ModelOptions, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UnitOfMechanicalLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate1, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate2, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string MechanicalLabourRate3, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string UnitOfPaintLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PaintLabourRate, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string PaintSystem);
        
        /// <summary>
        /// No arguments, BSTR result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetFileAsString();
        
        /// <summary>
        /// One BSTR argument, int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PutFileAsString([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileString);

        /// <summary>
        /// Uses the standard OLE about-box dispatch ID instead of one from the 76 to 101 range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        }

    /// <summary>
    /// EventInterface for Pad Class
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("72B4EB5D-31C6-11D1-80C7-0000C00F1DAA")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPad2000Events {

        /// <summary>
        /// Event method the component calls on a sink. ErrCode is marshaled as UnmanagedType.Error,
        /// meaning it is typed as an HRESULT-style 32-bit value. The PadDestroyed delegate carries
        /// the same attribute, so both ends agree.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PadDestroyed([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int ErrCode);

        /// <summary>
        /// Loaded passes a plain int. _DPad2000Events_SinkHelper.Loaded receives it and hands it to
        /// the stored delegate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Loaded(int nWhat);
        }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM exposure, so it only carries managed
    /// handlers. Its ErrCode marshaling matches _DPad2000Events.PadDestroyed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPad2000Events_PadDestroyedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Error)] int ErrCode);

    /// <summary>
    /// Managed-only delegate matching _DPad2000Events.Loaded; the sink's m_LoadedDelegate field has
    /// this type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DPad2000Events_LoadedEventHandler(int nWhat);

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumLogic  : int {

        /// <summary>
        /// Values start at 1, so default(enumLogic), which is 0, names no member. An uninitialized
        /// field of this type holds an undefined value, and Enum.IsDefined reports false for it.
        /// </summary>
        Pad_Logic=1,

        Click_Logic=2,

        Click_Logic_with_permanent_Question=3,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumDataLanguage  : int {

        /// <summary>
        /// Also starts at 1, so the zero default is not Primary; a freshly created value cannot be
        /// taken to mean Primary.
        /// </summary>
        Primary=1,

        Secondary=2,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumModelOptionDlgTestLevel  : int {

        /// <summary>
        /// Starts at 0, so a default value of this type is No_Check.
        /// </summary>
        No_Check=0,

        Check_at_Once=1,

        Check_after=2,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumZoneExpansion  : int {

        /// <summary>
        /// No_Expansion is 0 and is therefore the default value of this type.
        /// </summary>
        No_Expansion=0,

        Expansion=1,

        Expansion_with_Automatic_Collapse=2,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumStartView  : int {

        /// <summary>
        /// Eleven members numbered 0 to 10 without gaps; License_File_Setting is 0 and so is the
        /// default.
        /// </summary>
        License_File_Setting=0,

        Zones_Tree_with_GraphSelection=1,

        Zones_Tree_with_Zones=2,

        Zones_Tree_with_SP=3,

        Zones_Tree_with_NSP=4,

        Zones_Tree_with_Check_List=5,

        Parts_Tree_with_Squiggle=6,

        Parts_Tree_with_SP=7,

        Parts_Tree_with_NSP=8,

        Parts_Tree_with_Check_List=9,

        /// <summary>
        /// ZendarexHail_Quick, at 10, is the highest value. Casting an int above 10 to this type
        /// still compiles but yields an undefined member.
        /// </summary>
        ZendarexHail_Quick=10,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumUTselection  : int {

        /// <summary>
        /// Starts at 1. Both_Dialogs is 3, which equals 1 | 2, so the values combine bitwise,
        /// although the type carries no Flags attribute.
        /// </summary>
        Separate_Dialog_Only=1,

        Model_Options_Dialog_Only=2,

        Both_Dialogs=3,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumAZTTWMode  : int {

        /// <summary>
        /// No_Display is 0 and therefore the default.
        /// </summary>
        No_Display=0,

        Parts_of_Zone_Tree=1,

        Modal_Dialog=2,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumColorOfInvalidParts  : int {

        /// <summary>
        /// Starts at 0, with HelpLines as the default.
        /// </summary>
        HelpLines=0,

        OuterParts=1,

        Special=2,
        }

    ///<summary>
    ///Enumeration
    ///</summary>
    public enum enumModelOptionDlgFace  : int {

        /// <summary>
        /// Starts at 1: Tree is 1 and Pages is 2, so the zero default names neither.
        /// </summary>
        Tree=1,

        Pages=2,
        }
}
