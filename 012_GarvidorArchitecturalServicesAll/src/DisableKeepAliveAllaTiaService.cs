/*
 * Subclasses the AllaTia web service proxy so that every HTTP request it sends closes its
 * connection after the call instead of keeping it open for reuse.
 */
using System;
using Garvidor.Architectural.Services.AllaTia.Client.AllaTiaWS;
using System.Net;

namespace Garvidor.Architectural.Services.AllaTia.Client
{
    /// <summary>
    /// Overriden AllaTia service that turns off HTTP keepalives.
    /// </summary>
    public sealed class DisableKeepAliveAllaTiaService : AllaTiaService
    {
        /// <summary>
        /// Overrides the regular web request to produce an HttpWebRequest with KeepAlive set to false.
        /// </summary>
        /// <param name="uri">Web request URI</param>
        /// <returns>A WebRequest derived object</returns>
        protected override WebRequest GetWebRequest(Uri uri)
        {
            // The cast assumes the base proxy builds an HttpWebRequest for the service URI; a
            // non-HTTP URI would make it throw InvalidCastException.
            HttpWebRequest requestObject = (HttpWebRequest)base.GetWebRequest(uri);
            requestObject.KeepAlive = false;
            return requestObject;
        }
    }
}
