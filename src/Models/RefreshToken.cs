/*
 * Stored refresh token for one user, expiring at a UTC time.
 */
namespace TorroNo.Models
{
    public class RefreshToken
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public string Token { get; set; }
        public DateTime ExpiryDate { get; set; }
    }
}
