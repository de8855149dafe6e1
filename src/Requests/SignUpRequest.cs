/*
 * Signup body; SignupAsync hashes Password and rejects a taken Username.
 */
namespace TorroNo.Requests
{
    public class SignUpRequest
    {
        public string Username { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
    }
}
