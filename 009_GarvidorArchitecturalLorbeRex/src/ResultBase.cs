using System;

namespace Garvidor.Architectural.LorbeRex
{
	/// <summary>
	/// Base class that classes "envelope" the results of web service calls.
	/// </summary>
	[Serializable()]
	public abstract class ResultBase
	{
		/// <summary>
		/// Stores a concise human readable summation of the class.
		/// </summary>
		protected string m_message;

		/// <summary>
		/// Gets or sets the <see cref="System.String"/> message describing the web services response.
		/// </summary>
		public string Message
		{
			get { return m_message; }
			set { m_message = value; }
		}
	}
}
