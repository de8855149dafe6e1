/*
 * Test host that points each factory instance at its own new SQLite file in the temp folder. It
 * also offers SignIn, which registers a user with a fixed password, logs in and returns a client
 * already sending the bearer token.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using TorroNo.Responses;

namespace TorroNo.Tests
{
    public class ApiFactory : WebApplicationFactory<Program>
    {
        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            var path = Path.Combine(Path.GetTempPath(), $"torrono-test-{Guid.NewGuid()}.db");
            builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={path}");
        }

        public async Task<(HttpClient Client, TokenResponse Tokens)> SignIn(string username)
        {
            var client = CreateClient();
            // Registering an existing name fails, but login with the same fixed password still
            // succeeds.
            await client.PostAsJsonAsync("api/auth/register",
                new { username, emailAddress = $"{username}@example.org", password = "secret-1" });
            var login = await client.PostAsJsonAsync("api/auth/login", new { username, password = "secret-1" });
            var tokens = await login.Content.ReadFromJsonAsync<TokenResponse>();
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", tokens.AccessToken);
            return (client, tokens);
        }
    }
}
