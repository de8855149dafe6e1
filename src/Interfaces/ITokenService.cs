/*
 * Contract for issuing a user's token pair, checking a refresh token request and removing a user's
 * refresh token.
 */
using TorroNo.Requests;
using TorroNo.Responses;
using TorroNo.Models;

namespace TorroNo.Interfaces
{
    public interface ITokenService
    {
        Task<Tuple<string, string>> GenerateTokensAsync(int userId);
        Task<ValidateRefreshTokenResponse> ValidateRefreshTokenAsync(RefreshTokenRequest refreshTokenRequest);
        Task<bool> RemoveRefreshTokenAsync(FenmebexUser user);
    }
}
