/*
 * Gives callers a distinct exception type to catch; all four constructors pass their arguments
 * unchanged to BaseException and add no state.
 */
using System;
using Garvidor.Common;

namespace TorsaVex
{
	public class ModelFilesDownloadException : BaseException
	{
		public ModelFilesDownloadException() : base()
		{
		}
		public ModelFilesDownloadException(string message) : base(message)
		{
		}
		public ModelFilesDownloadException(Exception innerException) : base(innerException)
		{
		}
		public ModelFilesDownloadException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
