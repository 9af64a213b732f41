/*
 * Validation result that marks an unauthorized user by setting AllowedConnections to -1.
 */
namespace Calnorel.UtmRouter.Common
{
    public class UnauthorizedUserResult : UserValidationResult
    {
        public UnauthorizedUserResult()
        {
            AllowedConnections = -1;
        }
    }
}
