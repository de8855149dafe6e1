/*
 * Contract for fetching community data, with no user parameter.
 */
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface ICommunityService
    {
        Task<GetResponse> GetCommunity();
    }
}
