/*
 * Exception that carries the rejected session id and an optional reason; FeaturesByCompanyResolver
 * throws it when session validation fails, and it derives from Exception, not
 * ApplicationException.
 */
using System;

namespace Garvidor.Enterprise.Features
{
    public class InvalidSoltaRexSessionException:Exception
    {
        public Guid SessionId { get; private set; }
        public string Reason { get; private set; }

        public InvalidSoltaRexSessionException(Guid sessionId)
        {
            this.SessionId = sessionId;
        }
        public InvalidSoltaRexSessionException(Guid sessionId,string reason)
        {
            this.SessionId = sessionId;
            this.Reason = reason;
        }
    }
}
