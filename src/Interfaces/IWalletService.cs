/*
 * Contract for reading and setting a user's wallet choice, which is set from a string, not an id.
 */
using TorroNo.Requests;
using TorroNo.Models;
using TorroNo.Responses;

namespace TorroNo.Interfaces
{
    public interface IWalletService
    {
         Task<GetResponse> GetWallet(int userId);
        Task<PutResponse> PutWallet(int userId, string attr);
    }
}
