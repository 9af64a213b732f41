/*
 * Checks a user either by name and password or by a single key.
 */
namespace Calnorel.UtmRouter.Common
{
    public interface IUserValidator
    {
        UserValidationResult ValidateUser(string userName, string password);

        UserValidationResult ValidateUserWithKey(string key);
    }
}
