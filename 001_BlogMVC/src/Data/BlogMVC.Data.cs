using Castle.Components.Validator;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

class BlogDataContext { }

namespace BlogMVC.Data
{
    public class ContentItem
    {
        /// <summary>
        /// Returns null when every rule passes, so callers must null-check the result before
        /// reading errors.
        /// </summary>
        public ErrorSummary Validate()
        {
            var validateRunner = new ValidatorRunner(true, new CachedValidationRegistry());
            if (!validateRunner.IsValid(this))
                return validateRunner.GetErrorSummary(this);
            return null;
        }
    }
}
