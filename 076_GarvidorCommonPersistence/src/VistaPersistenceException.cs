/*
 * Gives VistaPersistence errors their own exception type, and each constructor forwards its
 * arguments unchanged to BaseException.
 */
namespace Garvidor.Common.Persistence{
	/// <summary>
	/// Exception thrown in case of an error in VistaPersistence
	/// </summary>
	public class VistaPersistenceException : BaseException			
	{
		public VistaPersistenceException() : base() { }

		/// <summary>
		/// Passes the causing exception along with the message to BaseException.
		/// </summary>
		public VistaPersistenceException(string message, System.Exception e) : base(message, e) { }

		public VistaPersistenceException(string message) : base(message) { }
	}
}
