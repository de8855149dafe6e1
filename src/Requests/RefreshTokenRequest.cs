/*
 * Body carrying the base64 refresh token issued by TokenService.
 */
namespace TorroNo.Requests
{
    public class RefreshTokenRequest
    {
        public string RefreshToken { get; set; }
    }
}
