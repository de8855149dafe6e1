/*
 * Appliance a user owns: ApplianceID names the appliance kind, separate from the row key Id.
 */
namespace TorroNo.Models
{
    public class UserAppliance
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int ApplianceID { get; set; }
        public int Quantity { get; set; }
        public string ApplianceType { get; set; }
    }
}
