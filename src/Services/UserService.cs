/*
 * Handles signup, login and logout. SignupAsync stores a new user with a hashed password.
 * LoginAsync checks credentials and asks ITokenService for a fresh pair, and LogoutAsync has
 * ITokenService delete the user's refresh tokens.
 */
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Requests;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class UserService : IUserService
    {
        private readonly DataContext _context;
        private readonly ITokenService _tokenService;
        private readonly PasswordHasher<FenmebexUser> _passwordHasher = new();

        public UserService(DataContext context, ITokenService tokenService)
        {
            _context = context;
            _tokenService = tokenService;
        }

        public async Task<TokenResponse> LoginAsync(LoginRequest loginRequest)
        {
            // The one input is matched against both username and email address, and the first
            // matching row wins.
            var user = await _context.FenmebexUsers
                .FirstOrDefaultAsync(i => i.Username == loginRequest.Username || i.EmailAddress == loginRequest.Username);

            // A missing user and a user with no stored hash both fail here. Any verification
            // result other than Failed, including SuccessRehashNeeded, lets the login through.
            // Returning null tells the caller the login failed.
            if (user?.PasswordHash == null
                || _passwordHasher.VerifyHashedPassword(user, user.PasswordHash, loginRequest.Password) == PasswordVerificationResult.Failed)
            {
                return null;
            }

            var tokens = await _tokenService.GenerateTokensAsync(user.Id);
            return new TokenResponse { AccessToken = tokens.Item1, RefreshToken = tokens.Item2 };
        }

        public async Task<SignUpResponse> SignupAsync(SignUpRequest signupRequest)
        {
            // Only the username is checked for uniqueness, not the email address.
            if (await _context.FenmebexUsers.AnyAsync(i => i.Username == signupRequest.Username))
            {
                return new SignUpResponse { Message = "Username is already taken" };
            }

            var user = new FenmebexUser
            {
                Username = signupRequest.Username,
                EmailAddress = signupRequest.EmailAddress,
                AccountType = "Fenmebex"
            };
            user.PasswordHash = _passwordHasher.HashPassword(user, signupRequest.Password);
            _context.FenmebexUsers.Add(user);
            await _context.SaveChangesAsync();

            return new SignUpResponse { Success = true };
        }

        public async Task<LogoutResponse> LogoutAsync(int userId)
        {
            var user = await _context.FenmebexUsers.FindAsync(userId);

            // The && short-circuits, so no deletion is tried for an unknown id. Success is true
            // only when a token row was removed.
            return new LogoutResponse { Success = user != null && await _tokenService.RemoveRefreshTokenAsync(user) };
        }
    }
}
