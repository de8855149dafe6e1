/*
 * Checks the choice, option, community, dashboard and appliance endpoints over HTTP against one
 * shared ApiFactory database, with each test signing in under its own username. Payloads typed as
 * object come back as JsonElement, so the tests read them through ToString or EnumerateArray.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using TorroNo.Responses;

namespace TorroNo.Tests
{
    public class ServiceTests : IClassFixture<ApiFactory>
    {
        private readonly ApiFactory _factory;

        public ServiceTests(ApiFactory factory)
        {
            _factory = factory;
        }

        [Theory]
        [InlineData("education")]
        [InlineData("training")]
        [InlineData("emobility")]
        [InlineData("wallet")]
        public async Task PutThenGetAnswersTheUsersChoice(string endpoint)
        {
            // The username includes the endpoint, so each theory row gets a fresh user whose
            // choice starts null.
            var (client, _) = await _factory.SignIn($"{endpoint}-user");

            Assert.Null((await client.GetFromJsonAsync<GetResponse>($"api/{endpoint}")).Data);
            await client.PutAsync($"api/{endpoint}/7", null);

            var after = await client.GetFromJsonAsync<GetResponse>($"api/{endpoint}");
            // Data arrives as a JsonElement, and ToString gives 7 whether the value is the number
            // 7 or the wallet string "7". That lets one check cover all four endpoints.
            Assert.Equal("7", after.Data.ToString());
        }

        [Theory]
        [InlineData("family", "Couple")]
        [InlineData("house", "Apartment")]
        public async Task OptionListsHoldSeededOptions(string endpoint, string option)
        {
            // A client without a token is used, and GetFromJsonAsync throws on a non-success
            // status, so these lists must be served anonymously.
            var response = await _factory.CreateClient().GetFromJsonAsync<GetResponse>($"api/{endpoint}");

            // ASP.NET Core's default JSON naming is camelCase, hence the lowercase name property.
            var names = ((JsonElement)response.Data).EnumerateArray().Select(o => o.GetProperty("name").GetString());
            Assert.Contains(option, names);
        }

        [Fact]
        public async Task CommunityListsRegisteredUsernamesOnly()
        {
            var (client, _) = await _factory.SignIn("community-user");

            var response = await client.GetFromJsonAsync<GetResponse>("api/community");

            // Data is a plain array of username strings.
            Assert.Contains("community-user", ((JsonElement)response.Data).EnumerateArray().Select(u => u.GetString()));
        }

        [Fact]
        public async Task AuthorizeEndpointWithoutTokenGets401()
        {
            var response = await _factory.CreateClient().GetAsync("api/training");

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public async Task DashboardListsEachServiceOnce()
        {
            var (client, _) = await _factory.SignIn("dash-user");

            // PutDashboard refuses the repeated solar, so the list must hold each name once, in
            // insertion order.
            await client.PutAsync("api/dashboard/solar", null);
            await client.PutAsync("api/dashboard/heating", null);
            await client.PutAsync("api/dashboard/solar", null);

            var dashboard = await client.GetFromJsonAsync<GetDashboardResponse>("api/dashboard");
            Assert.Equal(new[] { "solar", "heating" }, dashboard.Services);
        }

        [Fact]
        public async Task PostedAppliancesAreTheUsersOwn()
        {
            var (client, _) = await _factory.SignIn("post-user");
            // A second user's appliance must not appear in the first user's list.
            var (other, _) = await _factory.SignIn("post-other");

            await client.PostAsJsonAsync("api/userappliances", new { applianceID = 1, quantity = 2, applianceType = "Fridge" });
            await client.PostAsJsonAsync("api/userappliances", new { applianceID = 2, quantity = 1, applianceType = "Oven" });
            await other.PostAsJsonAsync("api/userappliances", new { applianceID = 3, quantity = 1, applianceType = "Kettle" });

            var response = await client.GetFromJsonAsync<GetAppliancesResponse>("api/userappliances");
            // Only the first client's two rows appear, in insertion order.
            Assert.Equal(new[] { "Fridge", "Oven" }, response.Appliances.Select(a => a.ApplianceType));
        }

        [Fact]
        public async Task PutAddsNewApplianceWithQuantityOneAndLeavesExistingOne()
        {
            var (client, _) = await _factory.SignIn("put-user");
            await client.PostAsJsonAsync("api/userappliances", new { applianceID = 4, quantity = 3, applianceType = "Heater" });

            // Appliance 5 is new, so it is added with quantity 1. Appliance 4 already exists, so
            // the put returns Success false and leaves its quantity at 3.
            await client.PutAsync("api/userappliances/5", null);
            var existing = await client.PutAsync("api/userappliances/4", null);

            Assert.False((await existing.Content.ReadFromJsonAsync<PutResponse>()).Success);
            var appliances = (await client.GetFromJsonAsync<GetAppliancesResponse>("api/userappliances")).Appliances;
            Assert.Equal(3, appliances.Single(a => a.ApplianceID == 4).Quantity);
            Assert.Equal(1, appliances.Single(a => a.ApplianceID == 5).Quantity);
        }
    }
}
