using System.Text.RegularExpressions;

namespace Garvidor.Common
{
	/// <summary>
	/// Checks on the form of values that users type in.
	/// </summary>
	public static partial class Validation
	{
		private static readonly Regex EmailAddress = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

		/// <summary>True when the text has the form name@domain.tld.</summary>
		public static bool IsEmailAddress(string text)
		{
			return !string.IsNullOrEmpty(text) && EmailAddress.IsMatch(text.Trim());
		}
	}
}
