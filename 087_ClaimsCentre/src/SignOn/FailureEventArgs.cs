/*
 * Passes a sign-on failure status and an optional message, empty by default, to event handlers.
 * Message is a public field, so handlers can overwrite it.
 */
using System;
using Garvidor.Common.Services.Authentication.Entities;

namespace ClaimsCentre.SignOn
{
    public class FailureEventArgs : EventArgs
    {
        private SignOnStatusEnum m_status;

        public FailureEventArgs(SignOnStatusEnum status, string message="")
        {
            m_status = status;
            this.Message = message;
        }

        public SignOnStatusEnum Status
        {
            get { return m_status; }
        }

        public String Message;
    }
}
