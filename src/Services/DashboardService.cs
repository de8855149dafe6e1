/*
 * Reads and extends per-user dashboards held as rows in DashboardEntries. PutDashboard adds a
 * service name only when that user does not have it yet.
 */
using Microsoft.EntityFrameworkCore;
using TorroNo.Data;
using TorroNo.Interfaces;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Services
{
    public class DashboardService : IDashboardService
    {
        private readonly DataContext _context;

        public DashboardService(DataContext context)
        {
            _context = context;
        }

        /// <summary>
        /// No ordering is applied, so names come back in whatever order the database returns the
        /// rows.
        /// </summary>
        public async Task<GetDashboardResponse> GetDashboard(int userId) => new GetDashboardResponse
        {
            Services = await _context.DashboardEntries.Where(d => d.UserId == userId).Select(d => d.Service).ToListAsync()
        };

        /// <summary>
        /// Example: putting solar, heating, then solar again stores two rows. The third call
        /// returns Success false with a Message and writes nothing.
        /// </summary>
        public async Task<PutDashboardResponse> PutDashboard(int userId, string service)
        {
            if (await _context.DashboardEntries.AnyAsync(d => d.UserId == userId && d.Service == service))
            {
                return new PutDashboardResponse { Message = "Service is already on the dashboard" };
            }

            _context.DashboardEntries.Add(new DashboardEntry { UserId = userId, Service = service });
            await _context.SaveChangesAsync();
            return new PutDashboardResponse { Success = true };
        }
    }
}
