using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Garvidor.Tests.FentaRel
{
    // Finds a program's window on the X display (Xvfb) by its title, reads its height, presses Escape
    // in it, or asks it to close as a window manager's close button does. With an owner title, only the
    // windows of the X client (the process) that shows the owner window count: X gives each client's
    // window ids the same high bits.
    internal static class X11Windows
    {
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            public IntPtr l0, l1, l2, l3, l4;
        }

        [StructLayout(LayoutKind.Sequential, Size = 192)]
        private struct XKeyEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr root;
            public IntPtr subwindow;
            public IntPtr time;
            public int x, y, x_root, y_root;
            public uint state;
            public uint keycode;
            public int same_screen;
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);
        [DllImport("libX11.so.6")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent e);
        [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XKeyEvent e);
        [DllImport("libX11.so.6")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XGetGeometry(IntPtr display, IntPtr window, out IntPtr root, out int x, out int y, out uint width, out uint height, out uint border, out uint depth);

        /// <summary>
        /// Waits up to the timeout for a window whose title starts with the text; returns its height,
        /// or -1 if none appeared.
        /// </summary>
        public static int WaitForWindow(string titleStart, TimeSpan timeout, string ownerTitle = null)
        {
            DateTime end = DateTime.Now + timeout;
            do
            {
                int height = Use(titleStart, ownerTitle, (display, window) =>
                {
                    IntPtr root;
                    int x, y;
                    uint width, h, border, depth;
                    XGetGeometry(display, window, out root, out x, out y, out width, out h, out border, out depth);
                    return (int) h;
                });
                if (height >= 0) return height;
                Thread.Sleep(200);
            } while (DateTime.Now < end);
            return -1;
        }

        /// <summary>
        /// Sends WM_DELETE_WINDOW to the window whose title starts with the text.
        /// </summary>
        public static bool Close(string titleStart, string ownerTitle = null)
        {
            return Use(titleStart, ownerTitle, (display, window) =>
            {
                var e = new XClientMessageEvent
                            {
                                type = 33, display = display, window = window, format = 32,
                                message_type = XInternAtom(display, "WM_PROTOCOLS", false),
                                l0 = XInternAtom(display, "WM_DELETE_WINDOW", false)
                            };
                XSendEvent(display, window, false, IntPtr.Zero, ref e);
                XFlush(display);
                return 0;
            }) == 0;
        }

        /// <summary>
        /// Presses and releases Escape in the window whose title starts with the text.
        /// </summary>
        public static bool PressEscape(string titleStart)
        {
            return Use(titleStart, null, (display, window) =>
            {
                var e = new XKeyEvent
                            {
                                type = 2, display = display, window = window, root = XDefaultRootWindow(display), same_screen = 1,
                                keycode = XKeysymToKeycode(display, (IntPtr) 0xff1b)
                            };
                XSendEvent(display, window, true, (IntPtr) 1, ref e);
                e.type = 3;
                XSendEvent(display, window, true, (IntPtr) 2, ref e);
                XFlush(display);
                return 0;
            }) == 0;
        }

        private static int Use(string titleStart, string ownerTitle, Func<IntPtr, IntPtr, int> action)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero) throw new InvalidOperationException("No X display: run the tests under xvfb-run.");
            try
            {
                IntPtr root = XDefaultRootWindow(display);
                long client = -1;
                if (ownerTitle != null)
                {
                    IntPtr owner = Find(display, root, ownerTitle, -1);
                    if (owner == IntPtr.Zero) return -1;
                    client = ClientOf(owner);
                }
                IntPtr window = Find(display, root, titleStart, client);
                return window == IntPtr.Zero ? -1 : action(display, window);
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        private static long ClientOf(IntPtr window)
        {
            return window.ToInt64() & ~0x1FFFFFL;
        }

        private static IntPtr Find(IntPtr display, IntPtr window, string titleStart, long client)
        {
            IntPtr name;
            if (XFetchName(display, window, out name) != 0 && name != IntPtr.Zero)
            {
                string title = Marshal.PtrToStringAnsi(name);
                XFree(name);
                if (title.StartsWith(titleStart) && (client == -1 || ClientOf(window) == client)) return window;
            }
            IntPtr root, parent, children;
            int count;
            if (XQueryTree(display, window, out root, out parent, out children, out count) == 0) return IntPtr.Zero;
            try
            {
                for (int i = 0; i < count; i++)
                {
                    IntPtr found = Find(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), titleStart, client);
                    if (found != IntPtr.Zero) return found;
                }
            }
            finally
            {
                if (children != IntPtr.Zero) XFree(children);
            }
            return IntPtr.Zero;
        }
    }
}
