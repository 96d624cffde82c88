/*
 * Carries a SignOnResult to login event handlers. The result is set in the constructor and exposed
 * read-only.
 */
using System;

namespace ClaimsCentre.SignOn
{
    public class LoginEventArgs : EventArgs
    {
        private SignOnResult m_signOnResult;

        public LoginEventArgs(SignOnResult signOnResult)
        {
            m_signOnResult = signOnResult;
        }

        public SignOnResult SignOnResult
        {
            get { return m_signOnResult; }
        }
    }
}
