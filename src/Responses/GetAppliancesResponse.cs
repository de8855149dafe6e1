/*
 * Lists one user's appliance rows, with no success flag.
 */
using TorroNo.Models;

namespace TorroNo.Responses
{
    public class GetAppliancesResponse
    {
        public List<UserAppliance> Appliances { get; set; }
    }
}
