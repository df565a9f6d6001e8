/*
 * Checks PropertyValidator against a sample with attribute rules: Validate should list one failure
 * per failing attribute in property order, take error codes from attributes implementing
 * IErrorInfo and use 0 otherwise, and Error should join the messages by newline; CheckProperty
 * should return null before Initialize and afterwards the first failure of the named property.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Common.Contracts.DataContracts;
using Common.Tools;
using Xunit;

namespace Tests
{
    public class ValidationTests
    {
        /// <summary>
        /// Fails on null and exposes code 7, so a null Code property yields an error carrying that
        /// code.
        /// </summary>
        public class CodedAttribute : ValidationAttribute, IErrorInfo
        {
            public int ErrorCode { get { return 7; } }

            public ErrorType ErrorType { get { return ErrorType.Warning; } }

            public override bool IsValid(object value)
            {
                return value != null;
            }
        }

        public class Sample
        {
            [StringLength(3), RegularExpression("[0-9]*")]
            public string Name { get; set; }

            [CustomValidation(typeof(Sample), "CheckAge")]
            public int Age { get; set; }

            [Coded]
            public string Code { get; set; }

            /// <summary>
            /// Static method named by the CustomValidation attribute; a negative age produces the
            /// message the tests compare against.
            /// </summary>
            public static ValidationResult CheckAge(int age)
            {
                return age >= 0 ? ValidationResult.Success : new ValidationResult("Age is negative");
            }
        }

        [Fact]
        public void ValidateListsEveryFailingAttribute()
        {
            // "abcd" fails both StringLength(3) and the digits-only pattern, which must match the
            // whole string, giving Name two entries; Age -1 and a null Code add one each.
            var validator = new PropertyValidator(new Sample { Name = "abcd", Age = -1 });
            Assert.Equal(string.Empty, validator.Error);

            var errors = validator.Validate();
            Assert.Equal(new[] { "Name", "Name", "Age", "Code" }, errors.Select(e => e.PropertyName));
            Assert.Equal("Age is negative", errors[2].Message);
            Assert.Equal(new[] { 0, 0, 0, 7 }, errors.Select(e => e.ErrorCode));
            Assert.Equal(string.Join(System.Environment.NewLine, errors.Select(e => e.Message)), validator.Error);
        }

        [Fact]
        public void CheckPropertyReturnsTheFirstFailure()
        {
            var sample = new Sample { Name = "abcd", Age = -1 };
            var validator = new PropertyValidator(sample);
            // Before Initialize the validator is expected to hold no failures, so even the invalid
            // Name returns null.
            Assert.Null(validator.CheckProperty("Name"));

            validator.Initialize();
            Assert.Equal(new StringLengthAttribute(3).FormatErrorMessage("Name"), validator.CheckProperty("Name").Message);
            Assert.Equal("Age is negative", validator.CheckProperty("Age").Message);
            Assert.Equal(7, validator.CheckProperty("Code").ErrorCode);
            sample.Code = "c";
            Assert.Null(validator.CheckProperty("Code"));
            // An unknown property name yields null rather than an exception.
            Assert.Null(validator.CheckProperty("Missing"));
        }
    }
}
