/*
 * Issues and checks credentials. GenerateTokensAsync signs a JWT carrying the user id and stores a
 * random refresh token in place of any the user had. ValidateRefreshTokenAsync maps a presented
 * token back to its user, and RemoveRefreshTokenAsync deletes a user's tokens. Lifetimes and key
 * come from the Jwt section.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Requests;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class TokenService : ITokenService
    {
        private readonly DataContext _context;
        private readonly IConfigurationSection _jwt;

        public TokenService(DataContext context, IConfiguration configuration)
        {
            _context = context;
            _jwt = configuration.GetSection("Jwt");
        }

        public async Task<Tuple<string, string>> GenerateTokensAsync(int userId)
        {
            // Issuer serves as both issuer and audience, as Program validates. An
            // AccessTokenMinutes of 15, say, expires the token 15 minutes after issue.
            var accessToken = new JwtSecurityToken(_jwt["Issuer"], _jwt["Issuer"],
                new[] { new Claim(ClaimTypes.NameIdentifier, userId.ToString()) },
                expires: DateTime.UtcNow.AddMinutes(_jwt.GetValue<int>("AccessTokenMinutes")),
                signingCredentials: new SigningCredentials(
                    new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwt["Key"])), SecurityAlgorithms.HmacSha256));
            // 32 random bytes encode to a 44-character base64 string ending in one '=' pad.
            var refreshToken = Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));

            // ExecuteDeleteAsync hits the database at once, outside the change tracker, so the old
            // tokens go before the new one is added and saved.
            await _context.RefreshTokens.Where(t => t.UserId == userId).ExecuteDeleteAsync();
            _context.RefreshTokens.Add(new RefreshToken
            {
                UserId = userId,
                Token = refreshToken,
                ExpiryDate = DateTime.UtcNow.AddDays(_jwt.GetValue<int>("RefreshTokenDays"))
            });
            await _context.SaveChangesAsync();

            return Tuple.Create(new JwtSecurityTokenHandler().WriteToken(accessToken), refreshToken);
        }

        public async Task<ValidateRefreshTokenResponse> ValidateRefreshTokenAsync(RefreshTokenRequest refreshTokenRequest)
        {
            var refreshToken = await _context.RefreshTokens
                .FirstOrDefaultAsync(t => t.Token == refreshTokenRequest.RefreshToken);

            // An unknown token and an expired token get the same answer. A valid token is left in
            // place here.
            if (refreshToken == null || refreshToken.ExpiryDate < DateTime.UtcNow)
            {
                return new ValidateRefreshTokenResponse { Message = "Invalid or expired refresh token" };
            }

            return new ValidateRefreshTokenResponse { Success = true, UserId = refreshToken.UserId };
        }

        public async Task<bool> RemoveRefreshTokenAsync(FenmebexUser user)
        {
            // True only when at least one row was deleted, so a second call for the same user
            // returns false.
            return await _context.RefreshTokens.Where(t => t.UserId == user.Id).ExecuteDeleteAsync() > 0;
        }
    }
}
