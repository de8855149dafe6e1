/*
 * A service name that one user has placed on their dashboard.
 */
namespace TorroNo.Models
{
    public class DashboardEntry
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Service { get; set; }
    }
}
