/*
 * Derives a distinct exception type from BaseException so catch blocks can single out
 * version-comparison failures; it adds no state of its own.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// VersionCompareCommonException extends BaseException.
	/// </summary>
	public class VersionCompareCommonException : BaseException
	{	
		#region Constructors

		/// <summary>
		/// Each constructor only forwards its arguments to the matching BaseException constructor.
		/// </summary>
		public VersionCompareCommonException(String sMessage, Exception innerException) : base(sMessage, innerException)
		{
		}
		public VersionCompareCommonException(Exception innerException): base(innerException)
		{
		}

		public VersionCompareCommonException():base()
		{
		}

		public VersionCompareCommonException(String sMessage) : base(sMessage)
		{
		}
		#endregion
	}
}
