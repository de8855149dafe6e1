/*
 * Contract for reading a user's appliances, adding a UserAppliance record and setting one, with
 * the appliance id before the user id.
 */
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IUserAppliancesService
    {
        Task<GetAppliancesResponse> GetUserAppliances(int userId);
        Task<PostUserAppliancesResponse> PostUserAppliances(UserAppliance userAppliance);
        Task<PutResponse> PutAppliance(int appId, int userId);
    }
}
