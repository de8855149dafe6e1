/*
 * Contract for login, sign-up and logout; login answers with a TokenResponse and logout needs only
 * the user id.
 */
using TorroNo.Requests;
using TorroNo.Responses;


namespace TorroNo.Interfaces {
    public interface IUserService
    {
        Task<TokenResponse> LoginAsync(LoginRequest loginRequest);
        Task<SignUpResponse> SignupAsync(SignUpRequest signupRequest);
        Task<LogoutResponse> LogoutAsync(int userId);
    }
}
