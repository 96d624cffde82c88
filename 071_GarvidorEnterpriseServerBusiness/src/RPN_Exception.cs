/*
 * Exception type deriving from ApplicationException, whose constructors only pass the message and
 * optional inner cause to the base.
 */
using System;

namespace Garvidor.Enterprise.Server.Business.MUAssign
{
	public class RPN_Exception : ApplicationException
	{
		public RPN_Exception() : base() 
		{
		}

		public RPN_Exception(String szMessage):base(szMessage)
		{
		}

		public RPN_Exception(String szMessage, Exception innerException):base(szMessage, innerException)
		{
		}
	}
}
