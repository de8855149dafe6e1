/*
 * Exercises registration, login, refresh, logout and the user-management endpoints over HTTP. All
 * tests in the class share one ApiFactory and so one database, which is why each test signs in
 * under its own username. They check duplicate refusal, login by name or email, 401 on bad
 * credentials, working refreshed pairs, logout and user lookups.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Tests
{
    public class AuthTests : IClassFixture<ApiFactory>
    {
        private readonly ApiFactory _factory;

        public AuthTests(ApiFactory factory)
        {
            _factory = factory;
        }

        [Fact]
        public async Task RegisterThenLoginByUsernameOrEmail()
        {
            // SignIn only supplies a client here; the assertions concern the second account.
            var (client, _) = await _factory.SignIn("amy");
            var register = await client.PostAsJsonAsync("api/auth/register",
                new { username = "ann", emailAddress = "ann@example.org", password = "pw-ann" });
            // The same username with a different email must be refused.
            var again = await client.PostAsJsonAsync("api/auth/register",
                new { username = "ann", emailAddress = "other@example.org", password = "other" });
            Assert.True((await register.Content.ReadFromJsonAsync<SignUpResponse>()).Success);
            Assert.False((await again.Content.ReadFromJsonAsync<SignUpResponse>()).Success);

            var byName = await client.PostAsJsonAsync("api/auth/login", new { username = "ann", password = "pw-ann" });
            var byEmail = await client.PostAsJsonAsync("api/auth/login", new { username = "ann@example.org", password = "pw-ann" });
            Assert.NotNull((await byName.Content.ReadFromJsonAsync<TokenResponse>()).AccessToken);
            Assert.Equal(HttpStatusCode.OK, byEmail.StatusCode);

            // The stored hash must differ from the plain password, and the refused signup must
            // leave no row with its email.
            var users = await client.GetFromJsonAsync<List<FenmebexUser>>("api/fenmebexuser");
            Assert.DoesNotContain(users, u => u.PasswordHash == "pw-ann" || u.EmailAddress == "other@example.org");
        }

        [Fact]
        public async Task WrongPasswordOrUnknownUserGets401()
        {
            var (client, _) = await _factory.SignIn("bob");

            // A wrong password and an unknown user must look alike: both get 401.
            var wrong = await client.PostAsJsonAsync("api/auth/login", new { username = "bob", password = "wrong" });
            var unknown = await client.PostAsJsonAsync("api/auth/login", new { username = "nobody", password = "wrong" });

            Assert.Equal(HttpStatusCode.Unauthorized, wrong.StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, unknown.StatusCode);
        }

        [Fact]
        public async Task RefreshGivesWorkingPairAndRefusesMadeUpToken()
        {
            var (client, tokens) = await _factory.SignIn("cat");

            // The refreshed access token must authorize a protected endpoint, and the refresh
            // token from that new pair must itself work.
            var refresh = await client.PostAsJsonAsync("api/auth/refresh_token", new { refreshToken = tokens.RefreshToken });
            var pair = await refresh.Content.ReadFromJsonAsync<TokenResponse>();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", pair.AccessToken);
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("api/education")).StatusCode);
            var next = await client.PostAsJsonAsync("api/auth/refresh_token", new { refreshToken = pair.RefreshToken });
            // A string that was never issued gets 400, not 401.
            var madeUp = await client.PostAsJsonAsync("api/auth/refresh_token", new { refreshToken = "made-up" });

            Assert.Equal(HttpStatusCode.OK, next.StatusCode);
            Assert.Equal(HttpStatusCode.BadRequest, madeUp.StatusCode);
        }

        [Fact]
        public async Task LogoutRemovesRefreshToken()
        {
            var (client, tokens) = await _factory.SignIn("dan");

            // The client still carries the bearer token from SignIn, so the logout is for this
            // user.
            await client.PostAsync("api/auth/logout", null);

            // After logout, the earlier refresh token must be refused with 400.
            var refresh = await client.PostAsJsonAsync("api/auth/refresh_token", new { refreshToken = tokens.RefreshToken });
            Assert.Equal(HttpStatusCode.BadRequest, refresh.StatusCode);
        }

        [Fact]
        public async Task FenmebexUserCreateFindUpdateAndDelete()
        {
            var (client, _) = await _factory.SignIn("fay");
            // The POST answers with the user list, from which the new row and its id are taken. A
            // lookup by email must then find the same id.
            var created = await client.PostAsJsonAsync("api/fenmebexuser",
                new FenmebexUser { Username = "eve", EmailAddress = "eve@example.org", AccountType = "Fenmebex" });
            var user = (await created.Content.ReadFromJsonAsync<List<FenmebexUser>>()).Single(u => u.Username == "eve");
            Assert.Equal(user.Id, (await client.GetFromJsonAsync<FenmebexUser>("api/fenmebexuser/eve@example.org")).Id);

            user.EmailAddress = "eve@example.com";
            // The first update goes to the bare route. The second goes to a route carrying 5 while
            // the body carries the user's own id, and the list must then show both changes.
            await client.PutAsJsonAsync("api/fenmebexuser", user);
            user.Username = "eva";
            await client.PutAsJsonAsync("api/fenmebexuser/5", user);
            var list = await client.GetFromJsonAsync<List<FenmebexUser>>("api/fenmebexuser");
            Assert.Contains(list, u => u.Username == "eva" && u.EmailAddress == "eve@example.com");

            // Delete answers with the remaining users, which must not include this id.
            var deleted = await client.DeleteAsync($"api/fenmebexuser/{user.Id}");
            Assert.DoesNotContain(await deleted.Content.ReadFromJsonAsync<List<FenmebexUser>>(), u => u.Id == user.Id);
        }

        [Fact]
        public async Task FenmebexUserFindSkipsOtherAccountTypesAndDeleteOfMissingIdGets400()
        {
            var (client, _) = await _factory.SignIn("hal");
            // A client without a token is refused the user list.
            Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync("api/fenmebexuser")).StatusCode);
            // This user has an account type other than the one SignupAsync sets, so finding it by
            // name must give 204 No Content.
            await client.PostAsJsonAsync("api/fenmebexuser", new FenmebexUser { Username = "gus", AccountType = "Other" });

            Assert.Equal(HttpStatusCode.NoContent, (await client.GetAsync("api/fenmebexuser/gus")).StatusCode);
            // Deleting an id that has no row must give 400.
            var missing = await client.DeleteAsync("api/fenmebexuser/9999");
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
        }
    }
}
