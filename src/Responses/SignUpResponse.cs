/*
 * Signup result; false with a Message when the username is taken.
 */
namespace TorroNo.Responses
{
    public class SignUpResponse : BaseResponse
    {
    }
}
