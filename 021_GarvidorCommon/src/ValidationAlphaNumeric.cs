namespace Garvidor.Common
{
	/// <summary>
	/// Checks on the form of values (the rules engine's token scanner).
	/// </summary>
	public static partial class Validation
	{
		/// <summary>True when the text is not empty and holds letters and digits only.</summary>
		public static bool IsAlphaNumeric(string text)
		{
			if (string.IsNullOrEmpty(text))
				return false;
			foreach (char c in text)
				if (!char.IsLetterOrDigit(c))
					return false;
			return true;
		}
	}
}
