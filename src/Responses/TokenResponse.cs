/*
 * Token pair: a signed JWT access token and an opaque refresh token.
 */
namespace TorroNo.Responses
{
    public class TokenResponse
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}
