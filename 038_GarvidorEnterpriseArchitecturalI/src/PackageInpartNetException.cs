/*
 * Gives this module its own exception type, whose four constructors each pass their message and
 * inner exception, or none, unchanged to the matching BaseException constructor.
 */
using System;
using Garvidor.Common;

namespace Garvidor.Enterprise.Architectural.InpartPackage
{
	public class PackageInpartNetException : BaseException
	{
		public PackageInpartNetException(string sMessage, Exception innerException)
			: base(sMessage, innerException)
		{
		}

		public PackageInpartNetException(Exception innerException) 
            : base(innerException)
		{
		}

		public PackageInpartNetException() : base()
		{
		}

		public PackageInpartNetException(string sMessage) : base(sMessage)
		{
		}
	}
}
