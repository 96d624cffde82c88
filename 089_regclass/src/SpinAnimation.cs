using System;
using System.Threading;

namespace regclass
{
    /// <summary>
    /// Console spinner shown while the servers register: Start turns it on a
    /// background thread, Stop ends it and clears the last frame.
    /// </summary>
    public static class SpinAnimation
    {
        private static readonly char[] frames = { '|', '/', '-', '\\' };
        private static Thread spinThread;
        private static volatile bool spinning;

        public static void Start(int spinDelay)
        {
            if (spinning)
                return;
            spinning = true;
            int delay = Math.Max(1, spinDelay / 30);
            spinThread = new Thread(() =>
            {
                int i = 0;
                while (spinning)
                {
                    Console.Write(frames[i++ % frames.Length]);
                    Console.Write('\b');
                    Thread.Sleep(delay);
                }
            });
            spinThread.IsBackground = true;
            spinThread.Start();
        }

        public static void Stop()
        {
            spinning = false;
            if (spinThread != null)
                spinThread.Join();
            spinThread = null;
            Console.WriteLine(" ");
        }
    }
}
