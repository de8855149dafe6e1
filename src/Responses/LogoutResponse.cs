/*
 * Logout result; Success is false when no refresh token was removed.
 */
namespace TorroNo.Responses
{
    public class LogoutResponse : BaseResponse
    {
    }
}
