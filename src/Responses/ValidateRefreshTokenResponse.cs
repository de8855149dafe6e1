/*
 * Refresh-token check result; UserId is meaningful only when Success is true.
 */
namespace TorroNo.Responses
{
    public class ValidateRefreshTokenResponse : BaseResponse
    {
        public int UserId { get; set; }
    }
}
