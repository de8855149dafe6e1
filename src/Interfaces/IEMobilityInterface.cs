/*
 * Contract for reading a user's electric mobility choice and setting it, option id before user id.
 */
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IEMobilityInterface
    {
        Task<GetResponse> GetUserEMobility(int userId);
        Task<PutResponse> PutEMobility(int eMobilityId, int userId);
    }
}
