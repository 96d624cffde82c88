/*
 * Carries a communication exception to event handlers, which can set Retry to ask for another
 * attempt. It also reports whether the failure looks like a proxy 407 and how many proxy retries
 * the configuration allows.
 */
using System;
using System.Configuration;
using System.Net;

namespace ClaimsCentre.SignOn
{
    public class CommunicationFailureEventArgs : EventArgs
    {
        private readonly Exception m_exception;
        private bool m_retry;

        public CommunicationFailureEventArgs(Exception exception)
        {
            m_exception = exception;
            // Retry starts false, so nothing is retried unless a handler opts in.
            m_retry = false;
        }

        public Exception Exception
        {
            get { return m_exception; }
        }

        public Boolean Retry
        {
            get { return m_retry; }
            set { m_retry = value; }
        }

        public Boolean IsProxyAuthenticationRequired
        {
            get
            {
                Boolean isProxyAuthenticationRequired = false;

                // web exception is 407 - proxy authentication required
                if (Exception is WebException)
                {
                    string exceptionMessage = Exception.Message;
                    // When an inner exception exists, its message replaces the outer one, so only
                    // the inner message is searched for 407.
                    if (Exception.InnerException != null)
                    {
                        exceptionMessage = Exception.InnerException.Message;
                    }

                    isProxyAuthenticationRequired = exceptionMessage.Contains("407");
                }

                return isProxyAuthenticationRequired;
            }
        }

        public int MaxProxyRetryAttempts
        {
            get
            {
                int maxRetryAttempts = 2;

                // The limit defaults to 2. If the setting is present but not numeric, int.Parse
                // throws FormatException on every read.
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["MaxProxyRetryAttempts"]))
                {
                    maxRetryAttempts = int.Parse(ConfigurationManager.AppSettings["MaxProxyRetryAttempts"]);
                }

                return maxRetryAttempts;
            }
        }
    }
}
