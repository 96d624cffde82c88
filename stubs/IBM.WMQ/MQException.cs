// Stand-in for IBM WebSphere MQ (IBM.WMQ): the failure of an MQ call, with its completion and reason codes.
using System;

namespace IBM.WMQ
{
    public class MQException : Exception
    {
        public MQException(int completionCode, int reasonCode)
            : base(string.Format("MQ call failed: completion code {0}, reason {1}.", completionCode, reasonCode))
        {
            CompletionCode = completionCode;
            ReasonCode = reasonCode;
        }

        public int CompletionCode { get; private set; }

        public int ReasonCode { get; private set; }
    }
}
