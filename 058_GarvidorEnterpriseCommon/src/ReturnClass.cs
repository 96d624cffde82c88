using System;
using System.Net;

namespace Garvidor.Enterprise.Common
{
    /// <summary>
    /// A generic return object to send back when changing configuration
    /// values.
    /// This class contains a specific error code and a generic message as to
    /// the success / failure of the operation
    /// </summary>
    public class ReturnClass
    {
        /// <summary>
        /// Has the result returned an OK status
        /// </summary>
        public bool IsOk
        {
            get
            {
                return (m_Result == ReturnCode.Ok);
            }

            set
            {

            }
        }

        /// <summary>
        /// Status of the assessment expressed as a boolean
        /// Identifies that it __SHOULD__ be opened in read-only mode - *NOT* that it _MUST_ be
        /// opened in read-only mode
        /// </summary>
        public bool ReadOnly
        {
            get
            {

                if (m_Result == ReturnCode.AssessmentComplete
                    || m_Result == ReturnCode.AssessmentLockedBySystem
                    || m_Result == ReturnCode.AssessmentLockedByUser
                    || m_Result == ReturnCode.AssessmentParked
                    || m_Result == ReturnCode.AssessmentIsAuthorisedAndComplete || m_Result == Common.ReturnCode.SupplementReadOnly)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        private String m_ReturnMessage = null;
        private String m_MachineName = null;
        private ReturnCode m_Result = ReturnCode.Ok;

        /// <summary>
        /// Creates a new instance of the ReturnClass, containing information about the
        /// success / failure of an operation
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="Result"></param>
        public ReturnClass(String Message, ReturnCode Result)
        {
            m_MachineName = Dns.GetHostName();
            m_Result = Result;
            m_ReturnMessage = Message;
        }


        /// <summary>
        /// Creates a new instance of the ReturnClass
        /// </summary>
        public ReturnClass()
        {
        }

        /// <summary>
        /// Message associated with the result of an operation
        /// </summary>
        public String ReturnMessage
        {
            get
            {
                return m_ReturnMessage;
            }
            set
            {
                m_ReturnMessage = value;
            }
        }

        /// <summary>
        /// Machine name - used to record the server on which the operation failed
        /// </summary>
        public String MachineName
        {
            get
            {
                return m_MachineName;
            }
            set
            {
                m_MachineName = value;
            }
        }

        /// <summary>
        /// Result associated with the operation
        /// </summary>
        public ReturnCode Result
        {
            get
            {
                return m_Result;
            }
            set
            {
                m_Result = value;
            }
        }


    }

}
