// Stand-in for Castle.Components.Validator, which NuGet does not serve here. Only the members that
// ContentItem and BlogController call; the checking is handed on to
// System.ComponentModel.DataAnnotations.Validator, so whatever rules a class declares are checked.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Castle.Components.Validator
{
    public class CachedValidationRegistry
    {
    }

    public class ErrorSummary
    {
        public ErrorSummary(string[] errorMessages)
        {
            ErrorMessages = errorMessages;
        }

        public string[] ErrorMessages { get; private set; }
    }

    public class ValidatorRunner
    {
        private readonly bool _inferValidators;

        public ValidatorRunner(bool inferValidators, CachedValidationRegistry registry)
        {
            _inferValidators = inferValidators;
        }

        public bool IsValid(object objectInstance)
        {
            return Check(objectInstance).Count == 0;
        }

        public ErrorSummary GetErrorSummary(object objectInstance)
        {
            return new ErrorSummary(Check(objectInstance).Select(r => r.ErrorMessage).ToArray());
        }

        private List<ValidationResult> Check(object objectInstance)
        {
            var results = new List<ValidationResult>();
            System.ComponentModel.DataAnnotations.Validator.TryValidateObject(objectInstance, new ValidationContext(objectInstance, null, null), results, _inferValidators);
            return results;
        }
    }
}
