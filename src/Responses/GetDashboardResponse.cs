/*
 * Service names on one user's dashboard, with no success flag.
 */
namespace TorroNo.Responses
{
    public class GetDashboardResponse
    {
        public List<string> Services { get; set; }
    }
}
