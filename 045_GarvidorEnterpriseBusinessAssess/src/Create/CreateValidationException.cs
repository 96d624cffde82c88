/*
 * Exception for failed creation that keeps a caller's detail text in BaseMessage, separate from
 * Message. The first three constructors set Message to "Processing error.", while the last uses
 * the custom text as Message and stores the inner text in BaseMessage.
 */
using System;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Create
{
    public class CreateValidationException : Exception
    {

        public override string Message
        {
            get
            {
                var result = base.Message;

                return result;

            }

        }

        /// <summary>
        /// BaseMessage stays an empty string when the parameterless constructor is used.
        /// </summary>
        private string localBaseMessage = String.Empty;

        public string BaseMessage
        {
            get { return localBaseMessage; }
            set { localBaseMessage = value; }
        }

        public CreateValidationException()
            : base("Processing error.")
        {
        }

        /// <summary>
        /// The custom text is stored twice: once as BaseMessage and once as the message of a new
        /// inner exception.
        /// </summary>
        public CreateValidationException(string customMessage)
            : base("Processing error.", new Exception(customMessage))
        {
            BaseMessage = customMessage;
        }

        public CreateValidationException(string customMessage, Exception innerException)
            : base("Processing error.", innerException)
        {
            BaseMessage = customMessage;
        }


        /// <summary>
        /// Unlike the other constructors, BaseMessage here receives innerMessage, not
        /// customMessage.
        /// </summary>
        public CreateValidationException(string customMessage, string innerMessage)
            : base(customMessage, new Exception(innerMessage))
        {
            BaseMessage = innerMessage;
        }

    }
}
