/*
 * Exception type for the workflow saver; its constructors pass a message, an inner exception, both
 * or neither to BaseException.
 */
using System;
using Garvidor.Common;

namespace WorkFlowSaver
{
	public class WorkFlowSaverException : BaseException
	{
        public WorkFlowSaverException(string sMessage, Exception innerException)
            :base(sMessage,innerException)
		{
		}
		
		public WorkFlowSaverException(Exception innerException)
			: base(innerException)
		{
		}

        public WorkFlowSaverException ()
		{
		
		}
        public WorkFlowSaverException(string sMessage)
            : base(sMessage)
        {

        }
	}
}
