using System;
using System.Text;

using Garvidor.Common.Configuration;
using System.Collections.Generic;

namespace Garvidor.Common
{
	/// <summary>
	/// This class and contained classes are used to validate a password against a certain password strength policy.
	/// </summary>
	public class Password
	{
		#region Members

		PasswordStrength passwordStrength;
		#endregion

		#region Constructors

		private Password()
		{
		}

		public Password(PasswordStrength PasswordStrength)
		{
			passwordStrength = PasswordStrength;
		}
		#endregion

		public string GenerateStrengthInstructions()
		{
			return passwordStrength.GenerateStrengthInstructions();
		}

		/// <summary>
		/// Takes in two strings and returns false if the number of differences is lower than required
		/// </summary>
		/// <param name="pw1">The first string to compare</param>
		/// <param name="pw2">The second string to compare</param>
		/// <param name="requiredDifferenceCount">Required number of differences</param>
		/// <returns>Returns true if there is a sufficient amount of differences, false otherwise</returns>
		public static bool CheckPasswordDifferences(string pw1, string pw2, int requiredDifferenceCount)
		{			
			// Scale the strings to the same length with # padding
			int maxStrLength = Math.Max(pw1.Length, pw2.Length);
			string pass1Scaled = pw1 + new String('#', maxStrLength - pw1.Length);
			string pass2Scaled = pw2 + new String('#', maxStrLength - pw2.Length);
			int diffCount = 0;

			for (int i = 0; i < pass1Scaled.Length; i++)
			{				
				if (pass1Scaled[i] != pass2Scaled[i])
					diffCount++;
			}

			return (diffCount >= requiredDifferenceCount);
		}

		public static bool IsPasswordFormatValid(String password, PasswordStrength strengthRules)
		{
			bool retVal = false;

			// Validate the password against the password requirements			
			PasswordStrength.ValidationOutcome outcome
				= strengthRules.ValidatePasswordAgainstPolicy(password);

			if (outcome.Status == PasswordStrength_ValidationStatus.Valid)
				retVal = true;

			return retVal;
		}

		/// <summary>
		/// Validates the password against the configured strength policy.
		/// </summary>
		public static bool IsPasswordFormatValid(String password)
		{
			return IsPasswordFormatValid(password, new PasswordStrength());
		}

		/// <summary>
		/// The number of positions at which the two passwords differ (the shorter one padded).
		/// </summary>
		public static int CalcPasswordDifferences(string pw1, string pw2)
		{
			int maxStrLength = Math.Max(pw1.Length, pw2.Length);
			string pass1Scaled = pw1 + new String('#', maxStrLength - pw1.Length);
			string pass2Scaled = pw2 + new String('#', maxStrLength - pw2.Length);
			int diffCount = 0;
			for (int i = 0; i < maxStrLength; i++)
			{
				if (pass1Scaled[i] != pass2Scaled[i])
					diffCount++;
			}
			return diffCount;
		}

		/// <summary>
		/// Class contains the strength policy for passwords, and associated logic for
		/// validating a password against that strength policy.
		/// </summary>
		public class PasswordStrength
		{
			#region Constants

			private const int MIN_PASSWORD_LENGTH = 8;
			private const int MAX_PASSWORD_LENGTH = 25;
			private const int MIN_CHANGED_CHARS = 3;

			#endregion

			#region Members

			private int minLength = -1;
			private int maxLength = -1;
			private int minLetters = -1;
			private int minNonLetters = -1;
			private int minNumbers = -1;
			private int minPunctuation = -1;
			private int maxPunctuation = -1;
			private int requireMixedCase = -1;
			private int minChangedChars = MIN_CHANGED_CHARS;
			private String rejectedCharacters = "";
			bool checkGlobalBlacklist = false;
			bool checkCompanyBlacklist = false;

			// List of characters that are recognised as valid punctuation
			String validPunctuationLetters = ",.;:!£$%^&*()-+=[]{}@'#~/?\\";
			#endregion

			#region Properties

			public int MinLength
			{
				get
				{
					if (minLength == -1)
					{
						// Fetch the min length from config
						try
						{
							minLength = ConfigManager.Get("PasswordStrength.MinLength", MIN_PASSWORD_LENGTH);
						}
						catch
						{
							minLength = MIN_PASSWORD_LENGTH;
						}
					}
					return minLength;
				}
				set
				{
					minLength = value;
				}
			}

			public int MaxLength
			{
				get
				{
					if (maxLength == -1)
					{
						// Fetch the max length from config
						try
						{
							maxLength = ConfigManager.Get("PasswordStrength.MaxLength", MAX_PASSWORD_LENGTH);
						}
						catch
						{
							maxLength = MAX_PASSWORD_LENGTH;
						}
					}
					return maxLength;
				}
				set
				{
					maxLength = value;
				}
			}

			public int MinLetters
			{
				get
				{
					if (minLetters == -1)
					{
						// Fetch the min letters rule from config
						try
						{
							minLetters = ConfigManager.Get("PasswordStrength.MinLetters", 2);
						}
						catch
						{
							minLetters = 2;
						}
					}
					return minLetters;
				}
				set
				{
					minLetters = value;
				}
			}

			public int MinNonLetters
			{
				get
				{
					if (minNonLetters == -1)
					{
						// Fetch the min NonLetters rule from config
						try
						{
							minNonLetters = ConfigManager.Get("PasswordStrength.MinNonLetters", 2);
						}
						catch
						{
							minNonLetters = 2;
						}
					}
					return minNonLetters;
				}
				set
				{
					minNonLetters = value;
				}
			}

			public int MinNumbers
			{
				get
				{
					if (minNumbers == -1)
					{
						// Fetch the MinNumbers rule from config
						try
						{
							minNumbers = ConfigManager.Get("PasswordStrength.MinNumbers", 0);
						}
						catch
						{
							minNumbers = 0;
						}
					}
					return minNumbers;
				}
				set
				{
					minNumbers = value;
				}
			}

			public int MinPunctuation
			{
				get
				{
					if (minPunctuation == -1)
					{
						// Fetch the MinPunctuation rule from config
						try
						{
							minPunctuation = ConfigManager.Get("PasswordStrength.MinPunctuation", 0);
						}
						catch
						{
							minPunctuation = 0;
						}
					}
					return minPunctuation;
				}
				set
				{
					minPunctuation = value;
				}
			}

			public int MaxPunctuation
			{
				get
				{
					if (maxPunctuation == -1)
					{

						// Fetch the MaxPunctuation rule from config
						try
						{
							maxPunctuation = ConfigManager.Get("PasswordStrength.MaxPunctuation", MAX_PASSWORD_LENGTH);
						}
						catch
						{
							maxPunctuation = MAX_PASSWORD_LENGTH;
						}
					}
					return maxPunctuation;
				}
				set
				{
					maxPunctuation = value;
				}
			}

			public bool RequireMixedCase
			{
				get
				{
					if (requireMixedCase == -1)
					{
						// Fetch the RequireMixedCase rule from config
						try
						{
							requireMixedCase = ConfigManager.Get("PasswordStrength.RequireMixedCase", true) ? 1 : 0;
						}
						catch
						{
							requireMixedCase = 1;
						}
					}
					return (requireMixedCase > 0);
				}
				set
				{
					requireMixedCase = value ? 1 : 0;
				}

			}

			/// <summary>
			/// The min amount of differences that need to exist between a users old and new password
			/// </summary>
			public int MinChangedChars
			{
				get
				{
					return minChangedChars;
				}
				set
				{
					minChangedChars = value;
				}
			}

			/// <summary>
			/// Gets the string that contains the characters that didn't pass the password strength rules
			/// </summary>
			public String RejectedCharacters
			{
				get
				{
					return rejectedCharacters;
				}
			}

			public String ValidPunctuationLetters
			{
				get { return validPunctuationLetters;}
				set { validPunctuationLetters = value;}
			}


			/// <summary>
			/// Check the new password against the blacklist of common words
			/// </summary>
			public bool CheckGlobalBlacklist
			{
				get { return checkGlobalBlacklist; }
				set { checkGlobalBlacklist = value; }
			}

			/// <summary>
			/// Check the new password against the blacklist of words blacklisted for this company
			/// </summary>
			public bool CheckCompanyBlacklist
			{
				get { return checkCompanyBlacklist; }
				set { checkCompanyBlacklist = value; }
			}
			#endregion

			#region Methods


			public ValidationOutcome ValidatePasswordAgainstPolicy(String newPassword)
			{
				return ValidatePasswordAgainstPolicy(newPassword, null);
			}


			/// <summary>
			/// Takes the members of the class and validates the password accordingly
			/// </summary>
			/// <param name="newPassword">The password to be validated</param>
			/// <param name="exclusions">Words the password must not contain</param>
			/// <returns>Returns the outcome of the validation</returns>
			public ValidationOutcome ValidatePasswordAgainstPolicy(String newPassword, List<String> exclusions)
			{
				rejectedCharacters = "";

				// Check to see if the new password length is within the correct boundaries
				if (newPassword.Length < this.MinLength)
				{
					return CreateOutcome(PasswordStrength_ValidationStatus.Failed_Length_TooShort);
				}
				else if (newPassword.Length > this.MaxLength)
				{

					return CreateOutcome(PasswordStrength_ValidationStatus.Failed_Length_TooLong);
				}
				else
				{
					int minLettersCount = 0;
					int minNumbersCount = 0;
					int minPunctuationCount = 0;
					int invalidCharactersCount = 0;

					String upperCasePassword = newPassword.ToUpper();
					for (int i = 0; i < newPassword.Length; i++)
					{
						if (upperCasePassword[i] >= ConvertCharToInt('A') && upperCasePassword[i] <= ConvertCharToInt('Z'))
						{
							minLettersCount++;
						}
						else if (upperCasePassword[i] >= ConvertCharToInt('0') && upperCasePassword[i] <= ConvertCharToInt('9'))
						{
							minNumbersCount++;
						}
						else if (this.ValidPunctuationLetters.Contains(upperCasePassword[i].ToString()))
						{
							minPunctuationCount++;
						}
						else
						{
							this.rejectedCharacters += upperCasePassword[i];
							invalidCharactersCount++;
						}
					}

					int minNonLettersCount = minPunctuationCount + minNumbersCount;

					#region Check the password passes the password policy checks

					// Check for invalid, unrecognized characters
					if (invalidCharactersCount != 0)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_InvalidCharacters);
					}
					// Check the minimum number of characters have been met
					else if (minLettersCount < this.MinLetters)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewLetters);
					}
					// Check the minimum number of numbers have been met
					else if (minNumbersCount < this.MinNumbers)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewNumbers);
					}

					// Check the minimum number of punctuation has been met
					else if (minPunctuationCount < this.MinPunctuation)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewPunctuation);
					}

					// Check the maximum number of punctuation has been met
					else if (minPunctuationCount > this.MaxPunctuation)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooMuchPunctuation);
					}

					// Check the minimum number of non-letters has been met
					else if (minNonLettersCount < this.MinNonLetters)
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_TooFewNonLetters);
					}
					// Check that the mixed case rule holds
					else if (RequireMixedCase && (newPassword == newPassword.ToUpper() || newPassword == newPassword.ToLower()))
					{
						return CreateOutcome(PasswordStrength_ValidationStatus.Failed_NotMixedCase);
					}
					else
					{
						// Check the password doesn't contain any excluded words
						if (exclusions != null)
						{
							foreach (String otherPassword in exclusions)
							{
								if (newPassword.ToUpper().Contains(otherPassword.ToUpper()))
								{
									rejectedCharacters += otherPassword;
									return CreateOutcome(PasswordStrength_ValidationStatus.Failed_BlacklistedWord);
								}
							}
						}

						return CreateOutcome(PasswordStrength_ValidationStatus.Valid);
					}
					#endregion
				}
			}

			private static int ConvertCharToInt(char letter)
			{
				return System.Text.Encoding.ASCII.GetBytes(letter.ToString())[0];
			}

			/// <summary>
			/// Generates a no-templated, customer specific set of password stregth rules
			/// </summary>
			/// <returns>Returns a string of the current rules</returns>
			internal string GenerateStrengthInstructions()
			{
				StringBuilder sb = new StringBuilder();

				sb.AppendFormat("Your new password must have at least {0} differences from your old password.\nIt must be between {1} and {2} characters in length. \n",
					this.MinChangedChars, this.MinLength, this.MaxLength);

				if (this.MinLetters > 0)
					sb.AppendFormat("It must contain at least {0} letters.\n",
						this.MinLetters);

				if (this.RequireMixedCase)
					sb.AppendFormat("It must contain both upper and lower case.\n");

				if (this.MinNonLetters > 0)
					sb.AppendFormat("It must contain at least {0} characters that are not letters.\n",
						this.MinNonLetters);

				if (this.MinNumbers > 0)
					sb.AppendFormat("It must contain at least {0} numbers.\n",
						this.MinNumbers);

				if (this.MinPunctuation > 0)
				{
					// Output what is classed as valid punctuation
					sb.AppendFormat("It must contain at least {0} punctuation characters from the list \"{1}\".\n", this.MinPunctuation, this.ValidPunctuationLetters);
					sb.AppendFormat("No other symbol or punctuation is valid.\n");
				}

				if (this.MaxPunctuation == 0)
				{
					sb.AppendFormat("No symbol or punctuation is valid.\n");
				}
				else if (this.MaxPunctuation < this.MaxLength)
				{
					sb.AppendFormat("It must not contain more than {0} punctuation characters.\n", this.MaxPunctuation);
				}

				if (this.CheckGlobalBlacklist || this.CheckCompanyBlacklist)
					sb.AppendFormat("Certain commonly used words and sequences are prohibited and will be rejected.\n");

				return sb.ToString();
			}

			/// <summary>
			/// The strength rules as text for a culture; the instructions exist in English only.
			/// </summary>
			public string GenerateStrengthInstructions(System.Globalization.CultureInfo culture)
			{
				return GenerateStrengthInstructions();
			}

			/// <summary>
			/// Create a ValidationOutcome object and associate it with the current PasswordStrength class.
			/// (The PasswordStrength object is needed to build up any password policy violation error message.)
			/// </summary>
			/// <param name="status">The Status given from the password validation checks</param>
			public ValidationOutcome CreateOutcome(PasswordStrength_ValidationStatus status)
			{
				return new ValidationOutcome(this, status, rejectedCharacters);
			}

			#endregion

			/// <summary>
			/// object describes the result of valdiating a password against the password policy.
			/// It describes: whether the password passes the policy. If not, what violations were found.
			/// </summary>
			public class ValidationOutcome
			{
				#region Member Variables

				private readonly PasswordStrength_ValidationStatus m_status;
				private readonly string m_invalidCharacters;
				private readonly string m_passwordPolicyViolationMessage;

				#endregion Member Variables

				#region Constructors

				/// <summary>
				/// Class is constructed using a particular out come for a particular password strength
				/// (Constructing of the object is not meant to be done from the PasswordStrength class.)
				/// </summary>
				/// <param name="passwordStrength">The password strength used to validate the password</param>
				/// <param name="status">The outcome of validating the password against the given password strength.</param>
				/// <param name="invalidCharacters">The characters or words that were rejected</param>
				public ValidationOutcome(PasswordStrength passwordStrength, PasswordStrength_ValidationStatus status, string invalidCharacters)
				{
					m_status = status;
					m_invalidCharacters = invalidCharacters;
					m_passwordPolicyViolationMessage = GeneratePasswordPolicyViolationMessage(passwordStrength);
				}
				
				#endregion  Constructors

				#region Properties

				/// <summary>
				/// Returns the outome of validating the password against the associated password policy
				/// </summary>
				public PasswordStrength_ValidationStatus Status
				{
					get { return m_status; }
				}
				
				public string InvalidCharacters
				{
					get { return m_invalidCharacters;}
				}

				public string PasswordPolicyViolationMessage
				{
					get { return m_passwordPolicyViolationMessage; }
				}

				#endregion

				#region Helper Methods

				protected string GeneratePasswordPolicyViolationMessage(PasswordStrength passwordStrength)
				{
					StringBuilder policyErrorMessage = new StringBuilder();
					switch (this.Status)
					{
						case PasswordStrength_ValidationStatus.Valid:
							break;

						case PasswordStrength_ValidationStatus.Failed_Length_TooShort:
							policyErrorMessage.AppendFormat("Password is too short. The minimum length is {0}.\n", passwordStrength.MinLength);
							break;

						case PasswordStrength_ValidationStatus.Failed_Length_TooLong:
							policyErrorMessage.AppendFormat("Password is too long. The maximum length is {0}.\n", passwordStrength.MaxLength);
							break;

						case PasswordStrength_ValidationStatus.Failed_InvalidCharacters:
							policyErrorMessage.AppendFormat("Password contains invalid characters \"{0}\".", this.InvalidCharacters);
							break;

						case PasswordStrength_ValidationStatus.Failed_TooFewLetters:
							policyErrorMessage.AppendFormat("Password contains too few characters. The minimum number is \"{0}\".", passwordStrength.MinLetters);
							break;

						case PasswordStrength_ValidationStatus.Failed_TooFewNumbers:
							policyErrorMessage.AppendFormat("Password contains too few numbers. The minimum number is \"{0}\".", passwordStrength.MinNumbers);
							break;

						case PasswordStrength_ValidationStatus.Failed_TooFewPunctuation:
							policyErrorMessage.AppendFormat("Password contains too few punctuation symbols. The minimum number is \"{0}\".", passwordStrength.MinPunctuation);
							break;

						case PasswordStrength_ValidationStatus.Failed_TooMuchPunctuation:
							policyErrorMessage.AppendFormat("Password contains too many punctuation symbols. The maximum number is \"{0}\".", passwordStrength.MaxPunctuation);
							break;

						case PasswordStrength_ValidationStatus.Failed_TooFewNonLetters:
							policyErrorMessage.AppendFormat("Password contains too few non-alpha characters. The minimum number is \"{0}\".", passwordStrength.MinNonLetters);
							break;

						case PasswordStrength_ValidationStatus.Failed_NotMixedCase:
							policyErrorMessage.AppendFormat("Password does not contain both upper and lower case.");
							break;

						case PasswordStrength_ValidationStatus.Failed_BlacklistedWord:
							policyErrorMessage.AppendFormat("Password contains a word or character sequence that is not allowed.");
							break;

						default:
							throw new ArgumentOutOfRangeException("Unexpected value in PasswordStrength_ValidationStatus");
					}

					return policyErrorMessage.ToString();					
				}

				#endregion
			}
		}

		/// <summary>
		/// Enum lists all the possible outcomes of attempting to validate a password against a password policy.
		/// </summary>
		public enum PasswordStrength_ValidationStatus
		{
			Valid,
			Failed_Length_TooShort,
			Failed_Length_TooLong,
			Failed_InvalidCharacters,
			Failed_TooFewLetters,
			Failed_TooFewNumbers,
			Failed_TooFewPunctuation,
			Failed_TooMuchPunctuation,
			Failed_TooFewNonLetters,
			Failed_NotMixedCase,
			Failed_BlacklistedWord
		}
	}

	
}
