using Garvidor.Common;
using Xunit;

namespace Garvidor.Tests.Common
{
    public class PasswordStrengthTests
    {
        [Fact]
        public void DefaultPolicy_AcceptsAGoodPasswordAndRejectsWeakOnes()
        {
            Password.PasswordStrength policy = new Password.PasswordStrength();

            Assert.Equal(Password.PasswordStrength_ValidationStatus.Valid, policy.ValidatePasswordAgainstPolicy("Garage2024!x").Status);
            Assert.True(Password.IsPasswordFormatValid("Garage2024!x"));

            Assert.Equal(Password.PasswordStrength_ValidationStatus.Failed_Length_TooShort, policy.ValidatePasswordAgainstPolicy("Ab1!").Status);
            Assert.Equal(Password.PasswordStrength_ValidationStatus.Failed_NotMixedCase, policy.ValidatePasswordAgainstPolicy("garage2024").Status);
            Assert.Equal(Password.PasswordStrength_ValidationStatus.Failed_TooFewNonLetters, policy.ValidatePasswordAgainstPolicy("Garagesx").Status);
            Assert.Equal(Password.PasswordStrength_ValidationStatus.Failed_InvalidCharacters, policy.ValidatePasswordAgainstPolicy("Garage 2024").Status);
            Assert.Equal(Password.PasswordStrength_ValidationStatus.Failed_BlacklistedWord,
                policy.ValidatePasswordAgainstPolicy("Garvidor2024", new System.Collections.Generic.List<string> { "garvidor" }).Status);
            Assert.False(Password.IsPasswordFormatValid("password"));
        }

        [Fact]
        public void PasswordDifferences_CountPositionsThatDiffer()
        {
            Assert.Equal(2, Password.CalcPasswordDifferences("Garage2024", "Garage2025x"));
            Assert.True(Password.CheckPasswordDifferences("Garage2024", "Garbge2025x", 3));
            Assert.False(Password.CheckPasswordDifferences("Garage2024", "Garage2025", 3));
        }
    }
}
