/*
 * Client-sent appliance fields, matching UserAppliance without Id and UserId.
 */
namespace TorroNo.Requests
{
    public class AppliancesRequest
    {
        public int ApplianceID { get; set; }
        public int Quantity { get; set; }
        public string ApplianceType { get; set; }
    }
}
