/*
 * Contract for reading and updating one user's dashboard, keyed by user id.
 */
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IDashboardService
    {
        Task<GetDashboardResponse> GetDashboard(int userId);
        Task<PutDashboardResponse> PutDashboard(int userId, string service);
    }
}
