/*
 * Logs a user on to and off the back office through UserServices, turning the service's return
 * code into an integer error code and an error message. LogonBackOffice maps an optional message
 * type name to two flags that change how the logon is performed. The session ID it receives by ref
 * is the value Logoff later takes to end the session.
 */
using System;
using Garvidor.Common;
using Garvidor.Enterprise.BackOffice;
using Garvidor.Enterprise.Business;
using Garvidor.Enterprise.Entities;


namespace Garvidor.Enterprise.BackOffice
{
    ////////////////////////////////////////////////////////////////////////////////
    //
    // SessionManager
    //
    ////////////////////////////////////////////////////////////////////////////////
    /**	<summary>
     *  Defines the SessionManager object.
     *  </summary>
     */ 
    public class SessionManager
    {
        public SessionManager()
        {
        }

        public int LogonBackOffice( string sBSLServer, string sCompanyCode, string sUsername, string sPassword, ref Guid gSessionID, ref string sErrorMessage)
        {
            // Passes a null type name, so the message type stays ERROR and neither logon flag is
            // set.
            return LogonBackOffice(null, sBSLServer, sCompanyCode, sUsername, sPassword, ref gSessionID, ref sErrorMessage);
        }


        ////////////////////////////////////////////////////////////////////////////////
        /**	<summary>
         *  Method to logon to the Back Office.
         *  
         *  @param	gSessionId that's provided when logging in.
         *			
         *  @returns	ERRORCODE value.
         */
        public int LogonBackOffice( string messageTypeId, string sBSLServer, string sCompanyCode, string sUsername, string sPassword, ref Guid gSessionID, ref string sErrorMessage)
        {
            //sBSLServer/sCompanyCode not accessed, but keep these in case arguments from external clients.
            LogonData myLogonData = new LogonData();
            int retCode = 0;
            AxTrace.TraceEnter();
            
            MessageEnvelope.MSGTYPE_IDENTIFIER msgTypeId = MessageEnvelope.MSGTYPE_IDENTIFIER.ERROR;
            // IsDefined matches enum names case-sensitively and by name only, so "MSGTYPE_PING"
            // becomes MSGTYPE_PING while "msgtype_ping" or "6" leave the type at ERROR; the
            // ignoreCase argument on Parse never widens that.
            if((messageTypeId != null) && (Enum.IsDefined(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), messageTypeId)))
                msgTypeId = (MessageEnvelope.MSGTYPE_IDENTIFIER)Enum.Parse(typeof(MessageEnvelope.MSGTYPE_IDENTIFIER), messageTypeId, true);

            // Ping and the four mail types set the first flag; MSGTYPE_MAIL_SYNC is the only type
            // that also sets the second.
            bool bSkipUserForce = (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_PING)
                || (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL)
                || (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_EXT)
                || (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_SAXIF)
                || (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_SYNC);
            bool bSaxifVanVersion = (msgTypeId == MessageEnvelope.MSGTYPE_IDENTIFIER.MSGTYPE_MAIL_SYNC);

            Common.ReturnCode logonResult = UserServices.Logon_BackOffice( sUsername, sPassword, null, "BackOffice Comms", bSkipUserForce, bSaxifVanVersion, ref gSessionID, out myLogonData );
            // Success and an already logged-on user both give 0 and leave sErrorMessage untouched.
            // Any other result gives the rejection code and a message such as "BOI_LOGON_REJECTED
            // - " followed by the ReturnCode name.
            switch( logonResult )
            {
                case Common.ReturnCode.OPERATION_SUCCESS:
                case Common.ReturnCode.USER_LOGGED_ON:
                    retCode = 0;
                    break;
                default:
                    retCode = (int) ERRORCODE.BOI_USER_LOGON_REJECTED;
                    sErrorMessage = ERRORCODE.BOI_LOGON_REJECTED.ToString() + " - " + logonResult.ToString();
                    break;
            }

            AxTrace.TraceExit();

            return retCode;
        }

        ////////////////////////////////////////////////////////////////////////////////
        /**	<summary>
         *  Logs Off.
         *  </summary>
         */ 
        public void Logoff(Guid gSessionID)
        {
            AxTrace.TraceEnter();

            // We have little value at logging off at the moment as we have to logon and off once per message (Image messages)
            UserServices.Logoff( gSessionID );

            AxTrace.TraceExit();
        }

    
        
    }
}
