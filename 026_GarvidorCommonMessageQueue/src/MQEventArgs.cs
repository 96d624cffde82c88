using System;
using IBM.WMQ;

namespace Garvidor.Common.MessageQueue
{
    /// <summary>
    /// Base class used to pass event data from the <see cref="MQConnection"/>.
    /// </summary>
    public class MQEventArgs : EventArgs
    {
		/// <summary>
		/// Static reference to an empty EventArgs instance.
		/// </summary>
        public static readonly MQEventArgs EmptyMQArgs = new MQEventArgs();
    }

}
