/*
 * Handles sign-in under api/Auth: login, registration and logout go to the user service, and
 * refresh_token goes to the token service. A refresh takes two steps: first validation, then a new
 * token pair for the user id that validation returned, so a failed check never reaches
 * GenerateTokensAsync. Logout is the only action that needs an authenticated caller, because it
 * reads the user id from the token claims through the base class.
 */
using TorroNo.Interfaces;
using TorroNo.Requests;
using Microsoft.AspNetCore.Mvc;
using TorroNo.Responses;
using System.Security.Claims;
using Microsoft.AspNetCore.Authorization;

namespace TorroNo.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public partial class AuthController : BaseApiController
    {
        private readonly IUserService _userService;
        private readonly ITokenService _tokenService;

        public AuthController(IUserService userService, ITokenService tokenService)
        {
            _userService = userService;
            _tokenService = tokenService;
        }

        [HttpPost]
        [Route("login")]
        public async Task<IActionResult> Login(LoginRequest loginRequest)
        {
            var response = await _userService.LoginAsync(loginRequest);

            // A null result from LoginAsync is the only failure this action checks for, and it
            // becomes a 401.
            if (response == null)
            {
                return Unauthorized("username or password not match");
            }

            return Ok(response);
        }

        [HttpPost]
        [Route("refresh_token")]
        public async Task<IActionResult> RefreshToken(RefreshTokenRequest refreshTokenRequest)
        {
            var result = await _tokenService.ValidateRefreshTokenAsync(refreshTokenRequest);

            if (result.Success)
            {
                var tokens = await _tokenService.GenerateTokensAsync(result.UserId);
                // Item1 of the returned pair is the access token and Item2 is the refresh token.
                return Ok(new TokenResponse { AccessToken = tokens.Item1, RefreshToken = tokens.Item2 });
            }

            // Cannot generate token from refreshToken
            return BadRequest(result);
        }

        [HttpPost]
        [Route("register")]
        public async Task<IActionResult> Signup(SignUpRequest signupRequest)
        {
            var response = await _userService.SignupAsync(signupRequest);

            return Ok(response);
        }

        [HttpPost]
        [Authorize]
        [Route("logout")]
        public async Task<IActionResult> Logout()
        {
            await _userService.LogoutAsync(UserID);

            return Ok();
        }
    }
}
