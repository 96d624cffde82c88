/*
 * Declares one exception type whose constructors all hand their arguments straight to
 * BaseException, adding no state or behaviour of its own.
 */
using System;
using Garvidor.Enterprise.Entities;
using Garvidor.Enterprise.Persistence;
using Garvidor.Enterprise.Common;
using Garvidor.Persistence.OraclePersistence;
using Garvidor.Common;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;

namespace Garvidor.Enterprise.Business
{
	public class UserServicesException : BaseException
	{
		#region constructors
		public UserServicesException(string sMessage, Exception innerException) : base(sMessage, innerException) {}
		/// <summary>
		/// Reuses the cause's message as its own, so a null innerException throws
		/// NullReferenceException before the base constructor runs.
		/// </summary>
		public UserServicesException(Exception innerException) : base(innerException.Message, innerException) {}
		public UserServicesException(string message) : base(message) {}
		public UserServicesException() {}
		#endregion
	}
}
