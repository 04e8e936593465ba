/*
 * Pins down the length and character rules of ParametersManager's digit and phone number
 * validators.
 */
using DrabeTro;
using Xunit;

namespace DrabeTro.Tests
{
    /// <summary>The input rules of ParametersManager that the pages' checks rest on.</summary>
    public class ValidatorTests
    {
        [Fact]
        public void DigitStringsKeepTheirLengthAndDigitsOnly()
        {
            // An empty string passes even though it is shorter than the minimum of 4. Any other
            // string must have 4 to 6 characters, both bounds included.
            Assert.True(ParametersManager.DigitStringValidator("", 4, 6));
            Assert.True(ParametersManager.DigitStringValidator("0123", 4, 6));
            Assert.True(ParametersManager.DigitStringValidator("012345", 4, 6));
            Assert.False(ParametersManager.DigitStringValidator("012", 4, 6));
            Assert.False(ParametersManager.DigitStringValidator("0123456", 4, 6));
            Assert.False(ParametersManager.DigitStringValidator("12a4", 4, 6));
            Assert.False(ParametersManager.DigitStringValidator("12*4", 4, 6));
        }

        [Fact]
        public void PhoneNumbersAlsoTakeStarAndHash()
        {
            // Phone numbers may use * and # as well as digits, but not +. Strings of 1 and 33
            // characters fall just outside the range of 2 to 32.
            Assert.True(ParametersManager.PhoneNumberStringValidator("*31#", 2, 32));
            Assert.False(ParametersManager.PhoneNumberStringValidator("1", 2, 32));
            Assert.False(ParametersManager.PhoneNumberStringValidator("12+4", 2, 32));
            Assert.False(ParametersManager.PhoneNumberStringValidator(new string('1', 33), 2, 32));
        }
    }
}
