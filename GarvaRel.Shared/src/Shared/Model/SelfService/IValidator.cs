/*
 * Checks a string value and returns a ValidationResponse.
 */
namespace Shared.Model.SelfService
{
    public interface IValidator
    {
        ValidationResponse Validate(string value);
    }
}
